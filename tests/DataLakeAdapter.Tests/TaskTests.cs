/*
 * Every test gets a fresh factory, flushed shared storage, and a rebuilt OmniaRowsLink.Rows
 * holding controller c-1 and its detector d-5. Each row set is keyed by a SQL fragment that the
 * tasks' queries contain. A test resolves a task by its type's full name, runs exactly one timer
 * tick through ProgramFactory.Tick, and reads the JSON the task publishes to its queue. Rows is
 * static and the queues and storage are shared between tests, so the assembly attribute below
 * turns off parallel runs. TaskMeasurement keeps its checkpoint as a string in a shared-storage
 * hash, which the last two tests set and read.
 */
using System;
using System.Globalization;
using System.Linq;
using Braroro.Elvovia.Libs.DependencyInjection;
using Braroro.Elvovia.TC.Libs.Abstractions.ServiceHosting;
using Braroro.Elvovia.TC.Libs.DataModels;
using Braroro.Elvovia.TC.Libs.MemoryStorage;
using Braroro.Elvovia.TC.Libs.StatusMap;
using Braroro.Elvovia.TC.Omnia.DataLakeAdapter.Tasks;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Xunit;
using static DataLakeAdapter.Tests.OmniaRowsLink;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace DataLakeAdapter.Tests
{
    /// <summary>
    /// The three tasks, each run one tick at a time, with Redis (db 11) and rabbitmq-server on localhost
    /// and the Omnia provider's rows for controller c-1 and its detector d-5.
    /// </summary>
    public class TaskTests
    {
        /// <summary>
        /// The Z in this format is a literal character and does no conversion. Expectations that
        /// must be in UTC call ToUniversalTime before formatting.
        /// </summary>
        private const string Format = "yyyy-MM-ddTHH:mm:ssZ";
        /// <summary>
        /// Its Kind is Unspecified, so ToUniversalTime treats it as local time. In UTC+1, 03:04:05
        /// becomes 02:04:05Z.
        /// </summary>
        private static readonly DateTime LastUpdate = new DateTime(2026, 1, 2, 3, 4, 5);
        private readonly IDependencyFactory factory = ProgramFactory.Create();

        public TaskTests()
        {
            factory.Resolve<ISharedStorage>().Flush();
            // Rows is static, so rows from the previous test are cleared before this test's rows
            // are added.
            Rows.Clear();
            Controller("Junction 1");
            // Keys are matched by substring, including the double space, and Find returns the
            // first matching entry. A key therefore has to be the exact text of the task's query,
            // and the order of entries matters when keys overlap.
            Rows.Add(("FROM  Detectors D", Table(new[] { "Id", "GUID", "ExternalCode", "Description", "LastUpdate", "ControllerUid" },
                new object[] { 5, "d-5", "D5", "Loop 5", LastUpdate, "c-1" })));
        }

        private static void Controller(string description)
        {
            // Removes the old controller row first, because Find would otherwise keep answering
            // with the older entry.
            Rows.RemoveAll(r => r.Key == "FROM  Controllers D");
            Rows.Add(("FROM  Controllers D", Table(new[] { "Id", "GUID", "ExternalCode", "Description", "DeviceType", "LastUpdate", "WGS84Latitude", "WGS84Longitude" },
                new object[] { 1, "c-1", "J1", description, "MTC", LastUpdate, 45.0, 9.0 })));
        }

        /// <summary>
        /// DateParseHandling.None keeps date values as the strings that were sent, so they can be
        /// compared with formatted text instead of being turned into DateTime.
        /// </summary>
        private static JObject Parse(string json) => JsonConvert.DeserializeObject<JObject>(json, new JsonSerializerSettings { DateParseHandling = DateParseHandling.None });

        private IHostedService Task<T>() => factory.Resolve<IHostedService>(typeof(T).FullName);

        [Fact]
        public void TaskAlignment_SendsEachAssetWithItsChildrenAndCommands()
        {
            Rows.Add(("GetSupportedCommands", Table(new[] { "CommandID", "CommandType", "ParameterID", "ParameterName", "ParameterTypeID", "ParameterRange", "Description" },
                new object[] { 1, "FLASH", 5, "ACTIVE", 2, "0_1", "Flash" })));
            using var queue = new Queue("datalake-tests-alignment");

            ProgramFactory.Tick(Task<TaskAlignment>());

            // Waits for two messages, the controller's and then the detector's. The assertions
            // rely on that order.
            var sent = queue.Read(2).Select(Parse).ToList();
            Assert.Equal(2, sent.Count);
            var controller = sent[0];
            Assert.Equal(("c-1", "J1", "Junction 1", "TRAFFIC_LIGHT_CONTROLLER", "MTC", LastUpdate.ToString(Format)),
                ((string)controller["GUID"], (string)controller["Code"], (string)controller["Description"], (string)controller["Type"], (string)controller["Model"], (string)controller["LastUpdateTimeUTC"]));
            Assert.Equal(45.0, (double)controller["GeoInfo"]["Latitude"]);
            Assert.Equal("WGS84", (string)controller["GeoInfo"]["Projection"]);
            // d-5 is listed as a child because its ControllerUid is c-1.
            Assert.Equal("{\"Type\":\"DETECTOR\",\"GUID\":\"d-5\"}", Assert.Single(controller["ChildObjects"]).ToString(Formatting.None));
            Assert.Equal("ACTIVE", (string)Assert.Single(Assert.Single(controller["SupportedCommands"])["SupportedCommandParameters"])["Parameter"]);
            Assert.Equal(("d-5", "DETECTOR"), ((string)sent[1]["GUID"], (string)sent[1]["Type"]));
            Assert.Empty(sent[1]["ChildObjects"]);
        }

        [Fact]
        public void TaskAlignment_SendsAgainOnlyWhenTheInventoryChanges()
        {
            using var queue = new Queue("datalake-tests-alignment");
            var task = Task<TaskAlignment>();

            ProgramFactory.Tick(task);
            Assert.Equal(2, queue.Read(2).Count);
            ProgramFactory.Tick(task);
            // A one-second wait for a single message. The empty result shows the second tick sent
            // nothing while the rows were unchanged.
            Assert.Empty(queue.Read(1, 1));

            Controller("Junction 1 renamed");
            ProgramFactory.Tick(task);
            // The same task instance is ticked again after the controller row is replaced, and the
            // new description appears in the first message.
            Assert.Contains("Junction 1 renamed", queue.Read(2)[0]);
        }

        [Fact]
        public void TaskStatus_SendsTheStatusMapStatusAndTheCurrentAlarms()
        {
            var statusMap = factory.Resolve<IStatusMap>();
            // Id 1 matches the Id of the controller row added in the constructor.
            statusMap.Asset.Set(new Asset { Uid = "c-1", Id = 1, ExternalId = "1", SystemUid = "SYS", Type = AssetType.Controller });
            statusMap.DiagnosticStatus.Set(new DiagnosticStatus
            {
                AssociatedAsset = "c-1",
                LastUpdateTime = LastUpdate,
                Parameters = new[] { new Parameter("STATUS", 4), new Parameter("OPERATING_MODE", 3), new Parameter("PLAN", 7), new Parameter("OTHER", 1) }.ToList()
            });
            var alarmTime = new DateTime(2026, 2, 3, 4, 5, 6);
            // Only the alarm whose AssetGUID is c-1 appears in the expected message. The c-2 row
            // must be left out.
            Rows.Add(("FROM D_ControllerAlarms", Table(new[] { "AssetGUID", "AlarmInstanceID", "GUID", "AlarmCode", "AlarmDescription", "AlarmTime", "ObjAlarmType" },
                new object[] { "c-1", 9, "a-9", "LAMP", "Lamp failure", alarmTime, "Lamp" },
                new object[] { "c-2", 10, "a-10", "LAMP", "Lamp failure", alarmTime, "Lamp" })));
            using var queue = new Queue("datalake-tests-status");

            ProgramFactory.Tick(Task<TaskStatus>());

            Assert.Equal(
                "{\"LastUpdateTimeUTC\":\"" + LastUpdate.ToUniversalTime().ToString(Format) + "\",\"Type\":\"TRAFFIC_LIGHT_CONTROLLER\",\"GUID\":\"c-1\"," +
                "\"StatusParameters\":[{\"Parameter\":\"STATUS\",\"Value\":\"FLASH\"},{\"Parameter\":\"OPERATING_MODE\",\"Value\":\"ISOLATED\"},{\"Parameter\":\"PLAN\",\"Value\":\"7\"}]," +
                "\"Alarms\":[{\"GUID\":\"a-9\",\"Type\":\"Lamp\",\"Code\":\"LAMP\",\"StartTime\":\"" + alarmTime.ToUniversalTime().ToString(Format) + "\",\"Description\":\"Lamp failure\",\"AlarmParameters\":[]}]}",
                Assert.Single(queue.Read(2, 2)));
        }

        /// <summary>
        /// The expected output shows Vehicles 10 with Period 60 as VOLUME 600, has no entry for the
        /// Gap of -1, and puts the row, whose ClassUid is null, under the class named All.
        /// </summary>
        private void Measures(DateTime time) =>
            Rows.Add(("FROM TM_DetectorMeasures", Table(new[] { "DetectorID", "Period", "Timestamp", "Vehicles", "Speed", "Occupancy", "Accuracy", "Gap", "Headway", "Length", "ClassUid" },
                new object[] { 5, 60, time, 10, 50.0, 12.0, 95.0, -1.0, 2.0, 4.0, null })));

        /// <summary>
        /// Stored as local time to the second in invariant yyyy-MM-dd HH:mm:ss form, which is the
        /// same form the assertions compare against.
        /// </summary>
        private void SetCheckPoint(DateTime time) => factory.Resolve<ISharedStorage>().HashSet("DataLakeAdapterTests", "TaskMeasurement", time.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture));

        private string CheckPoint => factory.Resolve<ISharedStorage>().HashGet<string>("DataLakeAdapterTests", "TaskMeasurement");

        [Fact]
        public void TaskMeasurement_SendsTheDetectorMeasuresOfTheWindow_AndMovesTheCheckPointToTheLastSent()
        {
            var now = DateTime.Now;
            // Truncated to the minute and one hour back: at 14:37:52 this gives 13:37:00, with the
            // checkpoint at 12:37:00. The measure therefore falls between the checkpoint and now,
            // and the formatted comparison is exact.
            var time = new DateTime(now.Year, now.Month, now.Day, now.Hour, now.Minute, 0).AddHours(-1);
            SetCheckPoint(time.AddHours(-1));
            Measures(time);
            using var queue = new Queue("datalake-tests-measurement");

            ProgramFactory.Tick(Task<TaskMeasurement>());

            Assert.Equal(
                "{\"MeasureTimeUTC\":\"" + time.ToUniversalTime().ToString(Format) + "\",\"Type\":\"DETECTOR\",\"GUID\":\"d-5\",\"Period\":\"60\",\"Classes\":[{\"Name\":\"All\",\"Values\":[" +
                "{\"Key\":\"VOLUME\",\"Value\":\"600\"},{\"Key\":\"SPEED\",\"Value\":\"50\"},{\"Key\":\"OCCUPANCY\",\"Value\":\"12\"},{\"Key\":\"HEADWAY\",\"Value\":\"2\"},{\"Key\":\"LENGTH\",\"Value\":\"4\"},{\"Key\":\"ACCURACY\",\"Value\":\"95\"}]}]}",
                Assert.Single(queue.Read(2, 2)));
            // After sending, the checkpoint equals the timestamp of the last measure sent.
            Assert.Equal(time.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture), CheckPoint);
        }

        [Fact]
        public void TaskMeasurement_WithNothingToSend_MovesTheCheckPointOnlyPastAClosedWindow()
        {
            var open = DateTime.Now.AddHours(-2);
            var closed = DateTime.Now.AddDays(-3);
            var task = Task<TaskMeasurement>();

            // A checkpoint two hours old is left as it was when no measures are found.
            SetCheckPoint(open);
            ProgramFactory.Tick(task);
            Assert.Equal(open.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture), CheckPoint);

            SetCheckPoint(closed);
            ProgramFactory.Tick(task);
            // A checkpoint three days old moves forward by exactly one day when no measures are
            // found.
            Assert.Equal(closed.AddDays(1).ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture), CheckPoint);
        }
    }
}
