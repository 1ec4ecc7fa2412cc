using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using Braroro.Elvovia.Libs.DependencyInjection;
using Braroro.Elvovia.Libs.DependencyInjection.Unity;
using Braroro.Elvovia.Libs.IO;
using Braroro.Elvovia.Libs.Serialization;
using Braroro.Elvovia.TC.Libs.Abstractions;
using Braroro.Elvovia.TC.Libs.Abstractions.Config;
using Braroro.Elvovia.TC.Libs.Abstractions.Mapping;
using Braroro.Elvovia.TC.Libs.Abstractions.ServiceHosting;
using Braroro.Elvovia.TC.Libs.Abstractions.Util;
using Braroro.Elvovia.TC.Libs.Config.Json;
using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataAccess.SqlServerClient;
using Braroro.Elvovia.TC.Libs.DataModels;
using Braroro.Elvovia.TC.Libs.Json.Newtonsoft;
using Braroro.Elvovia.TC.Libs.Logging.Serilog;
using Braroro.Elvovia.TC.Libs.Mapping.AutoMapper;
using Braroro.Elvovia.TC.Libs.Messaging;
using Braroro.Elvovia.TC.Libs.MicroserviceChassis;
using Braroro.Elvovia.TC.Libs.SqlServerClient;
using Braroro.Elvovia.TC.Libs.StatusMap;
using Braroro.Elvovia.TC.Omnia.MVDSAdapter;
using Braroro.Elvovia.TC.Omnia.MVDSAdapter.Abstractions.Data;
using Braroro.Elvovia.TC.Omnia.MVDSAdapter.Config;
using Braroro.Elvovia.TC.Omnia.MVDSAdapter.Data;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace MVDSAdapter.Tests
{
    /// <summary>
    /// The program's factory joined as the service program (009) joins it. Settings: the program's
    /// appsettings.json (its SQLite file mvds.db beside the tests), then mvds-tests.json (redis db 14,
    /// alarms read from the Omnia data layer, 045, whose SQL Server link is answered with the rows of
    /// <see cref="OpenAlarms"/>: no SQL Server here). Each test has its own detection unit of device
    /// type SensysNetworks with two traffic detectors; the tasks load it when started.
    /// Needs redis-server and rabbitmq-server.
    /// </summary>
    internal static class Mvds
    {
        public static readonly ConcurrentQueue<object> Sent = new ConcurrentQueue<object>();

        /// <summary> The open alarms the Omnia alarm store returns: (unit uid, alarm uid, code). </summary>
        public static readonly List<(string Unit, string Uid, string Code)> OpenAlarms = new List<(string, string, string)>();

        private static readonly Lazy<IDependencyFactory> joined = new Lazy<IDependencyFactory>(() =>
        {
            File.Delete(Path.Combine(AppContext.BaseDirectory, "mvds.db"));
            var f = DependencyFactory.Instance.UseDependencyInjectionUnity().UseIO().UseJsonNewtonsoft().UseJsonConfigAdapter();
            var json = (JsonAdapter)f.Resolve<IConfigValueProvider>();
            json.ConfigPath = AppContext.BaseDirectory;
            json.ConfigFiles = new[] { "appsettings.json", "mvds-tests.json" };
            f.UseSerilog().UseSerialization().UseAbstractions().UseAutoMapper();
            f.UseMicroserviceDefaults();
            f.RegisterType<ISqlServerLink, AlarmRowsLink>();
            f.Initialize();
            f.Resolve<IStatusMap>().Clear();

            // Queues of this run only where the settings name them; DetectionUnitStatus is fixed.
            var run = Guid.NewGuid().ToString("N");
            ((TaskAlarmConfig)f.Resolve<ITaskAlarmConfig>()).AlarmQueue = "mvds-tests-alarms-" + run;
            ((TaskMeasurementConfig)f.Resolve<ITaskMeasurementConfig>()).OutcomingQueueLive = "mvds-tests-live-" + run;
            var subscriber = f.Resolve<IMessageBroker>();
            foreach (var queue in new[] { "mvds-tests-alarms-" + run, "mvds-tests-live-" + run, QueueID.DetectionUnitStatus })
            {
                subscriber.Subscribe(queue, (s, e) => Sent.Enqueue(e.Message));
            }
            return f;
        });

        public static IDependencyFactory Factory => joined.Value;

        public static IMarksmanMeasureDbRepository Measures => Factory.Resolve<IMarksmanMeasureDbRepository>();

        /// <summary>
        /// A new detection unit with two detectors in the status map (the only unit there unless alone
        /// is false), loaded by a fresh start of the task (each task loads its devices when it starts).
        /// </summary>
        public static (Asset Unit, Asset[] Detectors) NewUnit<TTask>(bool alone = true)
        {
            var statusMap = Factory.Resolve<IStatusMap>();
            if (alone) foreach (var old in statusMap.Asset.GetAll(AssetType.DetectionUnit)) statusMap.Asset.Delete(old);
            var unit = Asset(AssetType.DetectionUnit);
            unit.DeviceType = "SensysNetworks";
            var detectors = new[] { Asset(AssetType.Meter), Asset(AssetType.Meter) };
            foreach (var d in detectors)
            {
                d.Parameters.Add(new AssetParameter("detectionunitid", unit.Id.ToString()));
                d.Parameters.Add(new AssetParameter("progressid", (int)AssetParameterProcessIdValue.ParamProgressIdTrafficDetector));
            }
            foreach (var asset in detectors.Prepend(unit)) statusMap.Asset.Set(asset);

            var service = Service<TTask>();
            service.StopAsync(CancellationToken.None).Wait();
            service.StartAsync(CancellationToken.None).Wait();
            return (unit, detectors);
        }

        private static Asset Asset(AssetType type) => new Asset
        {
            Uid = Guid.NewGuid().ToString(), ExternalId = Guid.NewGuid().ToString("N"), Id = Random.Shared.Next(1, int.MaxValue),
            Type = type, Code = "D" + Random.Shared.Next(100, 999), Parameters = new List<AssetParameter>()
        };

        /// <summary> Marksman measures of a detector as the access point writes them. </summary>
        public static void Measure(Asset detector, params (DateTime Time, int FOM)[] measures)
        {
            using var context = new DbContextFactory().GetDbContext();
            context.MarksmanMeasures.AddRange(measures.Select(m => new MarksmanMeasure { DetectorHWId = detector.Id.ToString(), Timestamp = m.Time, FOM = m.FOM }));
            context.SaveChanges();
        }

        /// <summary> The detector's diagnostic status in the status map: Altered (3) or 1. </summary>
        public static void Status(Asset detector, bool altered) => Factory.Resolve<IStatusMap>().DiagnosticStatus.Set(new DiagnosticStatus
        {
            AssociatedAsset = detector.Uid, StatusTime = Clock.Now, LastUpdateTime = Clock.Now,
            Parameters = new List<Parameter> { new Parameter(((int)ParameterName.ProcessId).ToString(), altered ? (int)DeviceStatusType.Altered : 1) }
        });

        /// <summary> One timer tick of the task, as its timer runs it. </summary>
        public static void Tick<TTask>() => typeof(HostedServiceBase).GetMethod("OnTimerElapsed", BindingFlags.NonPublic | BindingFlags.Instance)
            .Invoke(Service<TTask>(), new object[] { null });

        private static IHostedService Service<TTask>() => Factory.Resolve<IHostedService>(typeof(TTask).FullName);

        /// <summary> The messages received so far that match, waiting up to wait ms for count of them. </summary>
        public static List<T> Received<T>(Func<T, bool> match, int count = 1, int wait = 60000)
        {
            var watch = Stopwatch.StartNew();
            List<T> found;
            do
            {
                found = Sent.OfType<T>().Where(match).ToList();
                if (found.Count >= count) break;
                Thread.Sleep(100);
            } while (watch.ElapsedMilliseconds < wait);
            return found;
        }
    }

    /// <summary>
    /// The SQL Server link of the Omnia data layer (045), answering the current-alarm query of a
    /// detection unit with the rows of <see cref="Mvds.OpenAlarms"/> for that unit.
    /// </summary>
    public class AlarmRowsLink : DatabaseLink
    {
        private readonly Dictionary<string, object> parameters = new Dictionary<string, object>();

        public AlarmRowsLink(ICrypter security, IDatabaseConfig config, IMapperResolver mapper) : base(security, config, mapper)
        {
        }

        public override void AddParameter(string name, object value, SqlDbType type, int? size) => parameters[name] = value;

        public override void AddParameter(string name, object value, ParameterDirection direction) => parameters[name] = value;

        public override DataTable ExecuteQuery(string query) => ExecuteQuery(query, false);

        public override DataTable ExecuteQuery(string query, bool prepare)
        {
            var table = new DataTable();
            foreach (var column in new[] { "AssociatedAsset", "GUID", "AlarmInstanceID", "AlarmCode", "AlarmDescription", "AlarmTime", "AlarmEndTime", "Severity", "ObjAlarmType", "ExternalId" })
            {
                table.Columns.Add(column, column == "AlarmInstanceID" ? typeof(int) : column.StartsWith("AlarmTime") || column == "AlarmEndTime" ? typeof(DateTime) : typeof(string));
            }
            if (query.Contains("FROM D_DetectionUnitAlarms CA"))
            {
                foreach (var alarm in Mvds.OpenAlarms.Where(a => a.Unit == (string)parameters["@guid"]))
                {
                    table.Rows.Add(alarm.Unit, alarm.Uid, 1, alarm.Code, alarm.Code, DateTime.UtcNow.AddMinutes(-1), DBNull.Value, "Unassigned", "Hardware", "");
                }
            }
            parameters.Clear();
            return table;
        }
    }
}
