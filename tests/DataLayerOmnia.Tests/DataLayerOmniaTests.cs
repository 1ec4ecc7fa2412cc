/*
 * Checks the Omnia data layer against canned query results. Each test installs a RowsLink.Rows
 * delegate that inspects the SQL text or procedure name and its parameters and returns a DataTable
 * built by RowsLink.Table. It then resolves an agent, provider or mapper from one shared factory
 * and asserts how those rows become assets, commands, measurements, alarms, statuses or rows to
 * write. Queries a delegate does not recognise get an empty table. Write paths are observed
 * through RowsLink.NonQuery, which sees each statement and chooses the integer it returns.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Braroro.Elvovia.TC.Libs.Abstractions.Mapping;
using Braroro.Elvovia.TC.Libs.DataAccess.SqlServerClient;
using Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Archive.Controller;
using Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Measuring;
using System.Linq;
using Braroro.Elvovia.Libs.DependencyInjection;
using Braroro.Elvovia.TC.Libs.DataLayer.Alarms;
using Braroro.Elvovia.TC.Libs.DataLayer.Archive;
using Braroro.Elvovia.TC.Libs.DataLayer.ControllerSupportedCommands;
using Braroro.Elvovia.TC.Libs.DataLayer.Diagnostic;
using Braroro.Elvovia.TC.Libs.DataLayer.Measuring;
using Braroro.Elvovia.TC.Libs.DataLayer.Notifications;
using Braroro.Elvovia.TC.Libs.DataLayer.SignalGroupFeedbackExporter;
using Braroro.Elvovia.TC.Libs.DataModels;
using Braroro.Elvovia.TC.Libs.DataModels.Notifications;
using Braroro.Elvovia.TC.Libs.StatusMap;
using Xunit;

namespace DataLayerOmnia.Tests
{
    public class DataLayerOmniaTests
    {
        /// <summary>
        /// Built on first use and then shared by every test in the class, so the registrations done
        /// by TestFactory.Create run once; each test changes behaviour by assigning to RowsLink
        /// before it acts.
        /// </summary>
        private static readonly Lazy<IDependencyFactory> factory = new Lazy<IDependencyFactory>(TestFactory.Create);

        private static IDependencyFactory Factory => factory.Value;

        [Fact]
        public void UseDataLayerOmnia_RegistersTheProvidersTheProgramsReach()
        {
            // Assert.Single demands exactly one registration of each provider interface, so a
            // duplicate registration fails here just as a missing one does.
            Assert.Single(Factory.ResolveAll<IAlarmProvider>());
            Assert.Single(Factory.ResolveAll<ISupportedCommandsProvider>());
            Assert.Single(Factory.ResolveAll<IMeasurementProvider>());
            Assert.Single(Factory.ResolveAll<ISignalGroupFeedbackExporterProvider>());
            Assert.Single(Factory.ResolveAll<IDiagnosticProvider>());
            // Several asset providers may be registered, so only the presence of one whose runtime
            // type is named ControllerProvider is required.
            Assert.Contains(Factory.ResolveAll<IAssetProvider>(), p => p.GetType().Name == "ControllerProvider");
        }

        [Fact]
        public void Assets_ControllerRowsAndTheirParameterRows_BecomeControllerAssets()
        {
            // Parameter rows for IDs 7 and 8 are both returned, but only the row whose ID matches
            // the controller's Id 7 must end up on the asset, as the IP check shows. The
            // controller query is matched with two spaces after FROM, so a change in that query's
            // spacing would make this delegate return an empty table.
            RowsLink.Rows = (query, parameters) =>
                query.Contains("FROM ControllerParameterValues V")
                    ? RowsLink.Table(new[] { "ID", "ParameterKey", "ParameterValue" }, new object[] { 7, "IP", "10.0.0.7" }, new object[] { 8, "IP", "10.0.0.8" })
                    : query.Contains("FROM  Controllers D")
                        ? RowsLink.Table(
                            new[] { "Id", "GUID", "ExternalId", "ExternalCode", "Description", "AssetSystemUid", "AreaId", "IntersectionDescription", "CommunicationsTimeout", "Disabled", "WGS84Latitude", "WGS84Longitude" },
                            new object[] { 7, "C-7", "EXT-7", "TLC07", "Via Roma", "SYS-1", 3, "Roma / Milano", 120, false, 45.5, 9.2 })
                        : new DataTable();

            // The single controller row must yield exactly one asset of type Controller.
            var asset = Assert.Single(Factory.Resolve<IAssetAgent>().Select(AssetType.Controller));

            Assert.Equal((AssetType.Controller, 7, "C-7", "EXT-7", "TLC07", "Via Roma", "SYS-1"), (asset.Type, asset.Id, asset.Uid, asset.ExternalId, asset.Code, asset.Description, asset.SystemUid));
            Assert.Equal("10.0.0.7", asset.GetParameter("IP"));
            // CommunicationsTimeout, IntersectionDescription and AreaId are not asset properties;
            // they are carried as parameters, readable as text or converted, for example 120 read
            // as int.
            Assert.Equal(120, asset.GetParameterValue<int>("CommunicationsTimeout"));
            Assert.Equal("Roma / Milano", asset.GetParameter("IntersectionDescription"));
            Assert.Equal(3, asset.GetParameterValue<int>("AreaId"));
        }

        [Fact]
        public void SupportedCommands_OneRowPerCommandParameter_BecomeCommandsWithParametersAndValues()
        {
            string guid = null;
            RowsLink.Rows = (query, parameters) =>
            {
                // The procedure is matched by its exact name, and the guid passed to Select must
                // arrive as its @GuID parameter.
                if (query == "[dbo].[GetSupportedCommands]")
                {
                    guid = (string)parameters["@GuID"];
                    // Three command rows: ParameterTypeID 1 is expected to give INTEGER and 0 to
                    // give STRING, and a row whose parameter columns are DBNull must give a
                    // command with no parameters.
                    return RowsLink.Table(
                        new[] { "CommandID", "CommandType", "ParameterID", "ParameterName", "ParameterTypeID", "ParameterRange", "Description" },
                        new object[] { 1, "SetPlan", 10001, "plan", 1, "", "Plan" },
                        new object[] { 2, "SetMode", 5, "mode", 0, "A_B_C", "Mode" },
                        new object[] { 3, "Reset", DBNull.Value, DBNull.Value, 0, DBNull.Value, "Reset" });
                }
                // The SetPlan row's ParameterID 10001 must appear in the plan query's
                // ControllerPlanTypeID filter; the Value and Detail of the returned row become
                // that parameter's single supported value.
                return query.Contains("FROM PL_ControllerPlans P") && query.Contains("P.ControllerPlanTypeID = 10001")
                    ? RowsLink.Table(new[] { "Value", "Detail" }, new object[] { "2", "Night" })
                    : new DataTable();
            };

            var commands = Factory.Resolve<ISupportedCommandsAgent>().Select("C-7").ToDictionary(c => c.CommandType);

            Assert.Equal("C-7", guid);
            Assert.Equal(new[] { "SetPlan", "SetMode", "Reset" }, commands.Keys);
            var plan = Assert.Single(commands["SetPlan"].SupportedCommandParameters);
            Assert.Equal(("plan", "INTEGER", "2", "Night"), (plan.Parameter, plan.ParameterType, Assert.Single(plan.SupportedValues).Value, plan.SupportedValues[0].Detail));
            var mode = Assert.Single(commands["SetMode"].SupportedCommandParameters);
            Assert.Equal(("mode", "STRING"), (mode.Parameter, mode.ParameterType));
            // The ParameterRange text A_B_C is split on underscores into three supported values,
            // kept in order.
            Assert.Equal(new[] { "A", "B", "C" }, mode.SupportedValues.Select(v => v.Value));
            Assert.Empty(commands["Reset"].SupportedCommandParameters);
        }

        [Fact]
        public void DataLakeMeasurements_DetectorRows_BecomeMeasurementsOfTheDetector_ClassifiedWhenTheRowHasAClass()
        {
            // Both rows share detector, period and timestamp; only ClassUid tells them apart.
            var at = new DateTime(2024, 5, 1, 10, 5, 0);
            RowsLink.Rows = (query, parameters) => query.Contains("FROM TM_DetectorMeasures tdm")
                ? RowsLink.Table(
                    new[] { "DetectorID", "Period", "Timestamp", "Vehicles", "Speed", "Occupancy", "Accuracy", "Gap", "Headway", "Length", "ClassUid" },
                    new object[] { 12, 300, at, 40, 52.5, 7.5, 100.0, 2.1, 3.2, 4.3, DBNull.Value },
                    new object[] { 12, 300, at, 4, 80.0, -1.0, -1.0, -1.0, -1.0, 12.0, "CL-TRUCK" })
                : new DataTable();

            // The requested window runs from 10:00 to 10:15 on the same day.
            var measurements = Factory.Resolve<IMeasurementAgent>().SelectDataLakeMeasurement(new DateTime(2024, 5, 1, 10, 0, 0), new DateTime(2024, 5, 1, 10, 15, 0)).ToList();

            // The bounds are written into the SQL text, formatted as yyyy-MM-dd HH:mm:ss, with the
            // start exclusive and the end inclusive.
            Assert.Contains(RowsLink.Asked, q => q.Contains("fma.[Timestamp] > '2024-05-01 10:00:00'") && q.Contains("fma.[Timestamp] <= '2024-05-01 10:15:00'"));
            Assert.Equal(2, measurements.Count);
            // DetectorID 12 becomes the associated asset as the string "12".
            Assert.All(measurements, m => Assert.Equal(("12", at), (m.AssociatedAsset, m.MeasurementTime)));
            var plain = Assert.Single(measurements, m => !m.IsClassified);
            // The unclassified row yields six samples, the first carrying the row's Period of 300;
            // speed keeps its double value and the vehicle count reads as int.
            Assert.Equal(6, plain.Samples.Count);
            Assert.Equal(52.5, plain.GetSampleValue<double>(SampleType.TrafficCharacteristicSpeed));
            Assert.Equal(40, plain.GetSampleValue<int>(SampleType.OmniaVehicleCount));
            Assert.Equal(300, plain.Samples[0].Period);
            // A row with a ClassUid yields a classified measurement that has no samples and one
            // classification holding that UId.
            var classified = Assert.Single(measurements, m => m.IsClassified);
            Assert.Empty(classified.Samples);
            Assert.Equal("CL-TRUCK", Assert.Single(classified.Classifications).UId);
        }

        [Fact]
        public void Alarms_CurrentAlarmRowsOfTheAsset_BecomeAlarmsWithTheirTypeAsParameter()
        {
            object guid = null;
            var start = new DateTime(2024, 5, 1, 8, 0, 0, DateTimeKind.Utc);
            RowsLink.Rows = (query, parameters) =>
            {
                // Only the detection unit alarm query is answered; any other query sees no rows.
                if (!query.Contains("FROM D_DetectionUnitAlarms CA"))
                {
                    return new DataTable();
                }

                // @guid must carry the asset uid given to Select, here DU-1.
                guid = parameters["@guid"];
                return RowsLink.Table(
                    new[] { "AssociatedAsset", "GUID", "AlarmInstanceID", "AlarmCode", "AlarmDescription", "AlarmTime", "AlarmEndTime", "Severity", "ObjAlarmType", "ExternalId" },
                    new object[] { "DU-1", "AL-55", 55, "Detector Failure", "Zone 2", start, DBNull.Value, "Unassigned", "Hardware", "MVDS-1" });
            };

            var alarm = Assert.Single(Factory.Resolve<IAlarmAgent>().Select(AssetType.DetectionUnit, "DU-1"));

            Assert.Equal("DU-1", guid);
            // A DBNull AlarmEndTime must come back as a null EndTime.
            Assert.Equal(("DU-1", "AL-55", 55, "Detector Failure", "Zone 2", start, (DateTime?)null), (alarm.AssociatedAsset, alarm.Uid, alarm.Id, alarm.Code, alarm.Description, alarm.StartTime, alarm.EndTime));
            // ObjAlarmType has no field of its own on the alarm and is exposed as the AlarmType
            // parameter.
            Assert.Equal("Hardware", Assert.Single(alarm.Parameters, p => p.Key == "AlarmType").Value);
        }

        [Fact]
        public void DiagnosticStatus_StatusRowsOfTheWindow_BecomeStatusesOfTheirAssets()
        {
            var from = new DateTime(2024, 5, 1, 10, 0, 0);
            var to = from.AddMinutes(15);
            var at = new DateTime(2024, 5, 1, 10, 7, 0, DateTimeKind.Utc);
            (object, object) window = default;
            RowsLink.Rows = (query, parameters) =>
            {
                if (!query.Contains("JOIN D_DetectionUnitStatus dus"))
                {
                    return new DataTable();
                }

                // Both bounds are captured as objects, so the later equality proves that the
                // DateTime values reach @fromClause and @toClause unchanged rather than as
                // formatted text.
                window = (parameters["@fromClause"], parameters["@toClause"]);
                return RowsLink.Table(new[] { "GUID", "StatusTime", "StatusID" }, new object[] { "DU-1", at, 2 });
            };

            var status = Assert.Single(Factory.Resolve<IDiagnosticAgent>().Select(AssetType.DetectionUnit, from, to));

            Assert.Equal(((object)from, (object)to), window);
            Assert.Equal(("DU-1", at, 2), (status.AssociatedAsset, status.StatusTime, status.Status));
            // StatusID feeds both Status and a STATUS parameter holding the same integer.
            Assert.Equal(2, Assert.Single(status.Parameters, p => p.Key == "STATUS").Value);
        }

        [Fact]
        public void SignalGroupFeedback_ControllerAndSignalGroupRows_BecomeTheGroupsOfEachController()
        {
            // Three signal group rows for two controllers must be grouped by ControllerGuid with
            // ProgressIds kept in row order, so C-1 gives 1 then 3 and C-2 gives 2.
            RowsLink.Rows = (query, parameters) => query.Contains("left join signalgroups sg")
                ? RowsLink.Table(new[] { "ControllerGuid", "ProgressId" }, new object[] { "C-1", 1 }, new object[] { "C-1", 3 }, new object[] { "C-2", 2 })
                : query.Contains("from SignalGroupColorList")
                    ? RowsLink.Table(new[] { "SignalGroupColorID", "Name" }, new object[] { 1L, "RED" })
                    : query == "select GUID as Guid from Controllers where ControllerID = 513"
                        ? RowsLink.Table(new[] { "Guid" }, new object[] { "C-1" })
                        : new DataTable();

            var agent = Factory.Resolve<ISignalGroupFeedbackExporterAgent>();
            var groups = agent.SelectControllerSignalGroups();

            Assert.Equal(new[] { 1, 3 }, groups["C-1"]);
            Assert.Equal(new[] { 2 }, groups["C-2"]);
            // SelectControllerGuid(513) must issue a query with 513 written into its text, because
            // the delegate's branch for it matches the whole query exactly.
            Assert.Equal("C-1", agent.SelectControllerGuid(513).Guid);
            var color = Assert.Single(agent.SelectSignalGroupColors());
            // SignalGroupColorID is a long, hence 1L in both the row and the check.
            Assert.Equal((1L, "RED"), (color.SignalGroupColorID, color.Name));
        }

        [Fact]
        public void DetectorTrafficSelectById_RunsItsProcedureAsAStoredProcedure()
        {
            var link = Factory.Resolve<ISqlServerLink>();
            RowsLink.Rows = (query, parameters) => new DataTable();

            // Id and Type are set before Execute; the rows returned do not matter, only the
            // command type the link reports afterwards.
            new DetectorTrafficMeasurementSelect(link, Factory.Resolve<IMapperResolver>()) { Id = 12, Type = "Speed" }.Execute();

            Assert.Equal(System.Data.CommandType.StoredProcedure, link.CommandType);
        }

        [Fact]
        public void LprUnitViolationsByGuid_AreTheViolationsOfTheUnitWithThatGuid()
        {
            var at = new DateTime(2024, 5, 1, 10, 5, 0);
            // The delegate answers only when @guid is the unit guid and @intervalMinutes is the 15
            // passed to Select; any other values give no rows and the sample lookup fails.
            RowsLink.Rows = (query, parameters) => query.Contains("FROM [dbo].[Violations] V") && Equals(parameters["@guid"], "LPR-1") && Equals(parameters["@intervalMinutes"], 15)
                ? RowsLink.Table(
                    new[] { "LprUnitId", "ViolationDatetime", "ViolationTypeId", "PlateCtxImg", "PlateImg", "PlateTag" },
                    new object[] { 9, at, 1, new byte[] { 1 }, new byte[] { 2 }, "AB123CD" })
                : new DataTable();

            var measurement = Factory.ResolveAll<IMeasurementProvider>().Single().Select("LPR-1", AssetType.LprUnit, "Violation", 15);

            // PlateTag surfaces as the value of the LprPlate sample.
            Assert.Equal("AB123CD", Assert.Single(measurement.Samples, s => s.Type.Type == SampleType.LprPlate).Value);
        }

        [Fact]
        public void AssetToDeviceRow_TakesTheDeviceFieldsFromTheAssetParametersOfTheSameName()
        {
            // Parameter values are text, so the mapping must convert CommunicationsTimeout 90 to
            // an int.
            var asset = new Asset { Uid = "C-7", Type = AssetType.Controller, Parameters = new List<AssetParameter> { new AssetParameter("CommunicationsTimeout", "90"), new AssetParameter("IntersectionDescription", "Roma / Milano") } };

            var dto = Factory.Resolve<IMapperResolver>().Map<ControllerDto>(asset);

            Assert.Equal(("C-7", 90, "Roma / Milano"), (dto.GUID, dto.CommunicationsTimeout, dto.IntersectionDescription));
            // No parameter named DisabledDiagnosticStatusValidation exists, so that field must
            // stay null.
            Assert.Null(dto.DisabledDiagnosticStatusValidation);
        }

        [Fact]
        public void NotificationSave_IsFalse_WhenAnEarlierActionIsNotStored()
        {
            // NM_AddNotification returns one row with NotificationId 41 and RecipientId 7; every
            // other query returns nothing.
            RowsLink.Rows = (query, parameters) => query == "[dbo].[NM_AddNotification]"
                ? RowsLink.Table(new[] { "NotificationId", "RecipientId" }, new object[] { 41, 7 })
                : new DataTable();
            var actions = 0;
            // The first non-query reports 0 and every later one 1; two calls for two actions show
            // the save carries on after the failed one but still reports false.
            RowsLink.NonQuery = query => ++actions == 1 ? 0 : 1;

            var saved = Factory.Resolve<INotificationProvider>("Omnia").Save(
                new Braroro.Elvovia.TC.Libs.DataModels.Notifications.Notification { IconBase64 = "" }, new[] { new ActionInstance { Url = "a" }, new ActionInstance { Url = "b" } }, new int[0]);

            Assert.Equal(2, actions);
            Assert.False(saved);
        }

        [Fact]
        public void ParkingHouseReadingWithoutAValue_IsInsertedAsNull()
        {
            // Fresh Uid and ExternalId keep this house apart from assets that other tests may have
            // set in the status map of the shared factory.
            var house = new Asset { Uid = Guid.NewGuid().ToString(), ExternalId = Guid.NewGuid().ToString("N"), Id = 12, SystemUid = "SYS-1", Type = AssetType.ParkingHouse };
            // The measurement names the house only by its Uid, which the status map set here links
            // to the full asset.
            Factory.Resolve<IStatusMap>().Asset.Set(house);
            string insert = null;
            RowsLink.NonQuery = query => { insert = query; return 1; };

            // A Count sample with a null Value; Insert must still report true when the non-query
            // returns 1.
            Assert.True(Factory.ResolveAll<IMeasurementProvider>().Single().Insert(new Measurement { AssociatedAsset = house.Uid, Samples = new List<Sample> { new Sample { SampleTime = DateTime.UtcNow, Value = null, Type = SampleType.Count.GetInfo() } } }));

            // The pattern requires a literal NULL as the last selected value, followed directly by
            // FROM [dbo].[ParkingHouseMeasurements], with any whitespace around it.
            Assert.Matches(@",\s*NULL\s+FROM \[dbo\]\.\[ParkingHouseMeasurements\]", insert);
        }

        /// <summary>
        /// The colour can arrive as a name, an enum value or a raw integer, and each must give the
        /// same code: Amber 2, Green 1, and 3 passed through.
        /// </summary>
        [Theory]
        [InlineData("Amber", 2)]
        [InlineData(SignalGroupColors.Green, 1)]
        [InlineData(3, 3)]
        public void SignalGroupStatusToRow_StoresTheColourCodeOfTheSignalColourSample(object color, int code)
        {
            var measurement = new Measurement { Samples = new List<Sample> { new Sample { SampleTime = DateTime.UtcNow, Value = color, Type = SampleType.PsgSignalColor.GetInfo() } } };

            Assert.Equal(code, Factory.Resolve<IMapperResolver>().Map<SignalGroupStatusMeasurementDto>(measurement).SignalGroupColorID);
        }
    }
}
