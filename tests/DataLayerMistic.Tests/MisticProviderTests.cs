/*
 * Tests the Mistic providers without a SQL Server: the statically imported SqlServerStandIn
 * supplies Table, Answer and the Commands it records. Each test calls Rows first, which clears
 * Commands and makes Answer return one prepared table, then calls an agent or provider and checks
 * the models it returns and the SqlCommand text and parameters that were recorded. Because
 * Commands and Answer are shared static state, every test relies on Rows to clear calls left by
 * the test before it. Registered builds a separate factory with a chosen DatabaseUse list to check
 * which providers get registered.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Braroro.Elvovia.Libs.DependencyInjection;
using Braroro.Elvovia.Libs.DependencyInjection.Unity;
using Braroro.Elvovia.TC.Libs.Abstractions.Mapping;
using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataLayer.LCSEngine;
using Braroro.Elvovia.TC.Libs.DataLayer.Measuring;
using Braroro.Elvovia.TC.Libs.DataLayer.Mistic;
using Braroro.Elvovia.TC.Libs.DataLayer.Mistic.Archive;
using Braroro.Elvovia.TC.Libs.DataLayer.Mistic.Topology;
using Braroro.Elvovia.TC.Libs.DataLayer.Mistic.TrafficEventManager;
using Braroro.Elvovia.TC.Libs.DataLayer.ProfilerManager;
using Braroro.Elvovia.TC.Libs.DataLayer.Situation;
using Braroro.Elvovia.TC.Libs.DataLayer.Topology;
using Braroro.Elvovia.TC.Libs.DataLayer.TrafficEventManager;
using Braroro.Elvovia.TC.Libs.DataLayer.TrafficData;
using Braroro.Elvovia.TC.Libs.DataLayer.VmsMessages;
using Braroro.Elvovia.TC.Libs.DataModels;
using Microsoft.Data.SqlClient;
using Xunit;
using static DataLayerMistic.Tests.SqlServerStandIn;

namespace DataLayerMistic.Tests
{
    /// <summary>
    /// Each agent of 016 reads through the Mistic providers; the stand-in answers with rows of
    /// the shape the query returns, and the test checks the models the agent gives back.
    /// </summary>
    public class MisticProviderTests
    {
        private static readonly IDependencyFactory factory = TestFactory.Create();

        private static void Rows(DataTable table)
        {
            // Clearing first makes checks such as Assert.Single(Commands) count only the calls of
            // the current test.
            Commands.Clear();
            // The answer ignores its argument, so every command the test causes gets this same
            // table.
            Answer = _ => table;
        }

        /// <summary>
        /// Reads a bound value by name; the SqlParameterCollection indexer throws when no parameter
        /// has that name, which fails the test.
        /// </summary>
        private static object Parameter(SqlCommand command, string name) => command.Parameters[name].Value;

        private static IDependencyFactory Registered(params string[] use)
        {
            // A new factory per call, so each DatabaseUse list is checked on a fresh set of
            // registrations.
            var f = new TestFactory();
            f.UseDependencyInjectionUnity();
            // The list is registered before UseDataLayerMistic, which reads it to decide what to
            // register.
            f.RegisterInstance<IDatabaseUseConfig>(new DatabaseUseConfig { Use = use.ToList() });
            return f.UseDataLayerMistic();
        }

        [Fact]
        public void ProvidersAreRegisteredOnlyWhenDatabaseUseNamesMistic()
        {
            // Registration happens when "Mistic" is anywhere in the list, even after "Omnia", and
            // not when only "Omnia" is named.
            Assert.True(Registered("Mistic").IsRegistered(typeof(IMeasurementProvider), "Mistic"));
            Assert.True(Registered("Omnia", "Mistic").IsRegistered(typeof(ILaneManagementProvider), "Mistic"));
            Assert.False(Registered("Omnia").IsRegistered(typeof(IMeasurementProvider), "Mistic"));
        }

        [Fact]
        public void Measuring_ArcAssignedRowsBecomeMeasurementsFromBothTables()
        {
            var time = new DateTime(2024, 3, 5, 8, 15, 0);
            Rows(Table(new[] { "MeasureDateTime", "MeasureDate", "Step_Code", "Id_Arc", "Flow", "T_Time", "Speed", "Dens", "Flow_On_Cap" },
                new object[] { time, "20240305", 495, 12, 600.0, 30.0, 72.0, 8.0, 0.4 }));

            var measurements = factory.Resolve<IMeasurementAgent>().Select(AssetType.Arc, time, time.AddHours(1), DataSourceType.Asn).ToList();

            Assert.Equal(2, measurements.Count);
            Assert.All(measurements, m => Assert.Equal(time, m.MeasurementTime));
            // One call is made per table, the 15 and the 60 table; the names are sorted because
            // the order of the calls is not checked.
            Assert.Equal(new[] { "D_ASN_ARC_15", "D_ASN_ARC_60" }, Commands.Select(c => (string)Parameter(c, "@asnTableName")).OrderBy(x => x));
            Assert.All(Commands, c => Assert.Equal("[dbo].[GetArcMeasuresProfiler]", c.CommandText));
        }

        [Fact]
        public void Topology_PathRowsBecomePathsAndMissingAttributesBecomeZero()
        {
            // SpeedMax and SpeedMin are DBNull, and the path is expected to carry 0 for them.
            Rows(Table(new[] { "ID_PATH", "name", "length", "GUID", "Id_logicalnode_orig", "Id_logicalnode_dest", "SpeedMax", "SpeedMin", "id_path_vendor" },
                new object[] { 7, "Ring north", 1250.5, "8f0c", 3, 4, DBNull.Value, DBNull.Value, "V7" }));

            var path = Assert.Single(factory.Resolve<ITopologyAgent>().SelectPaths());

            Assert.Equal(7, path.Id);
            Assert.Equal("Ring north", path.Description);
            Assert.Equal("8f0c", path.Uid);
            Assert.Equal("V7", path.ExternalId);
            Assert.Equal(3, path.LogicalNodeOrigId);
            Assert.Equal(0, path.SpeedMax);
        }

        [Fact]
        public void TrafficData_CalendarRowsBecomeCalendarDays()
        {
            Rows(Table(new[] { "Date", "DayType" }, new object[] { new DateTime(2024, 12, 25), "HOLIDAY" }));

            var day = Assert.Single(factory.Resolve<ICalendarAgent>().Select());

            Assert.Equal(new DateTime(2024, 12, 25), day.Date);
            Assert.Equal("HOLIDAY", day.DayType);
            // Assert.Single also checks that the agent ran exactly one command.
            Assert.Equal("[dbo].[TrafficDataCalendar_Select]", Assert.Single(Commands).CommandText);
        }

        [Fact]
        public void VmsMessages_QueueRowsBecomeMessages()
        {
            // The Id is a long and the priority a double, matching the column types the mapping
            // reads; the message is expected with Id 41 and priority 2.5.
            Rows(Table(new[] { "Id", "panelId", "statusType", "priority", "insertType", "validFrom", "validTo", "isLocked", "empathEndpoint" },
                new object[] { 41L, 5, 1, 2.5, 3, new DateTime(2024, 1, 1, 10, 0, 0), new DateTime(2024, 1, 1, 12, 0, 0), 0, "fep-1" }));

            var message = Assert.Single(factory.Resolve<IVmsMessageAgent>().Select(VmsMessageType.Queue, VmsMessageSourceType.Vu, new VmsMessageParameters { Id = 41 }));

            Assert.Equal(41, message.Id);
            Assert.Equal(5, message.PanelId);
            Assert.Equal(2.5, message.Priority);
            Assert.Equal("fep-1", message.EmpathEndpoint);
        }

        [Fact]
        public void VmsMessages_QueueInsertSendsValidityInLocalTime()
        {
            // An empty table is enough because the insert reads nothing back.
            Rows(new DataTable());
            var from = new DateTime(2024, 6, 1, 6, 0, 0, DateTimeKind.Utc);

            factory.Resolve<IVmsMessageAgent>().Insert(VmsMessageType.Queue, new VmsMessage { PanelId = 5, ValidFrom = from, ValidTo = from.AddHours(2) });

            var insert = Assert.Single(Commands);
            // The UTC validity start is expected to be sent as local time, so the expected value
            // also depends on the machine's time zone.
            Assert.Equal(from.ToLocalTime(), Parameter(insert, "@ValidFrom"));
            Assert.Equal(5, Parameter(insert, "@PanelId"));
        }

        [Fact]
        public void ProfilerManager_DayTypeRowsAreKeyedByLocalDay()
        {
            // 23:30 UTC is already the next day east of UTC; e.g. at UTC+1 it is 00:30 on 5 March,
            // so the key expected is 5 March while @startDate stays the UTC date of 4 March.
            var utc = new DateTime(2024, 3, 4, 23, 30, 0, DateTimeKind.Utc);
            Rows(Table(new[] { "DayType", "DateCalendar" }, new object[] { "WORKDAY", utc }));

            var days = factory.Resolve<IProfilerDayTypeAgent>().SelectDayType(utc.Date, utc.Date.AddDays(1));

            var day = Assert.Single(days);
            Assert.Equal(utc.ToLocalTime().Date, day.Key);
            Assert.Equal("WORKDAY", day.Value.DayTypeValue);
            Assert.Equal(utc.Date, Parameter(Assert.Single(Commands), "@startDate"));
        }

        [Fact]
        public void LaneManagement_ModuleTagRowsOfAStreet()
        {
            Rows(Table(new[] { "PanelId", "ModuleId", "ImgTag" }, new object[] { 3, 31, "ARROW_L" }, new object[] { 3, 32, "X" }));

            var tags = factory.Resolve<LaneManagementAgent>().GetModulesTagByStreet(9);

            Assert.Equal(new[] { "ARROW_L", "X" }, tags.Select(t => t.ImgTag));
            Assert.Equal(32, tags[1].ModuleId);
            var call = Assert.Single(Commands);
            Assert.Equal("dbo.LM_GetModulesTagByStreet", call.CommandText);
            Assert.Equal(9, Parameter(call, "@streetId"));
        }

        [Fact]
        public void LaneManagement_SetScenarioSendsPanelsAndReturnsTheScenario()
        {
            Rows(Table(new[] { "ScenarioId", "ResMessage" }, new object[] { 77L, "OK" }));

            // No scenario id is passed, so @scenarioId is expected as DBNull.Value, and the panel
            // ids 3 and 4 as the text "3,4".
            var result = factory.Resolve<ILCSEngineAgent>().SetScenario(null, new[] { 3, 4 }, new[] { new ModulePanelList { PanelId = 3, ModuleId = 31, ImgTag = "X" } });

            Assert.Equal(77, result.ScenarioId);
            Assert.Equal("OK", result.ResMessage);
            var call = Assert.Single(Commands);
            Assert.Equal("3,4", Parameter(call, "@panelList"));
            Assert.Equal(DBNull.Value, Parameter(call, "@scenarioId"));
        }

        [Fact]
        public void LaneManagement_ScenarioWithoutQueueAnswerCanBeDeleted()
        {
            // With no queued rows answered, CheckQueueScenario is expected to return true.
            Rows(new DataTable());

            Assert.True(factory.Resolve<ILCSEngineAgent>().CheckQueueScenario(5));
        }

        [Fact]
        public void Situations_RowsOfTheAskedGuidsBecomeRecords()
        {
            Rows(Table(new[] { "GUID", "severity", "locationType", "arcId", "y", "x", "onBothDir", "datexDob", "datexPhr", "id_arc_vendor" },
                new object[] { "s-1", 3, 1, 12, 45.1, 9.2, true, "accident", "acc", 1200 },
                new object[] { "s-2", 2, 2, DBNull.Value, 45.2, 9.3, false, "works", "wrk", DBNull.Value }));

            var records = factory.Resolve<ISituationAgent>().Select(new[] { "s-1", "s-2" }).ToList();

            Assert.Equal("s-1", records[0].GUID);
            Assert.Equal(12, records[0].ArcId);
            Assert.Equal(45.1, records[0].Y);
            Assert.Equal(1200, records[0].id_arc_vendor);
            Assert.Null(records[1].ArcId);
            Assert.Null(records[1].id_arc_vendor);
            var call = Assert.Single(Commands);
            // Each asked GUID gets its own parameter, @guid0, @guid1 and so on, in the order
            // given, listed inside the IN clause.
            Assert.EndsWith("WHERE evnSt.GUID in (@guid0,@guid1)", call.CommandText);
            Assert.Equal("s-2", Parameter(call, "@guid1"));
        }

        [Fact]
        public void ProfilerManager_ShortTermPredictedRunsOnlyItsOwnSelect()
        {
            Rows(new DataTable());

            // With ShortTermPredicted the agent is expected to run only ArcProfileSelect and no
            // other command.
            factory.Resolve<IProfilerProfileAgent>().GetLastProfiles("WORKDAY", AssetType.Link, DataSourceType.ShortTermPredicted, 900);

            Assert.Equal("[dbo].[ArcProfileSelect]", Assert.Single(Commands).CommandText);
        }

        [Fact]
        public void Topology_WktWithSpacesAfterCommasKeepsItsPoints()
        {
            // WKT gives each point as x then y; the result swaps them, so "2.1 41.3" becomes {
            // 41.3, 2.1 }, and the space after each comma must not lose a point.
            var points = TopologyMappings.ConvertCoordinatesToArray("LINESTRING (2.1 41.3, 2.2 41.4)");

            Assert.Equal(new[] { new[] { 41.3f, 2.1f }, new[] { 41.4f, 2.2f } }, points);
        }

        [Fact]
        public void Archive_DisabledPanelReadAndUpdatedStaysNotDeleted()
        {
            // The row is disabled but not deleted.
            Rows(Table(new[] { "Id", "Description", "ExternalCode", "DeviceTypeId", "DeviceType", "Deleted", "Disabled", "GUID", "WGS84Latitude", "WGS84Longitude", "isVirtual", "isHistoryEnabled", "CombineMaxPriorityMessages", "CommunicationsTimeout", "DisabledDiagnosticStatusValidation", "modules" },
                new object[] { 5, "P5", "MISTIC-VMS", 2, "S1", false, true, "g5", 45.0, 9.0, false, false, false, 60, false, "1;10.0.0.1;80;1" }));
            var provider = factory.Resolve<VariableMessageSignProvider>();

            var panel = Assert.Single(provider.Select());
            // The select is expected to return the deletion flag under the alias Deleted.
            Assert.Contains("D.isDeleted AS Deleted", Assert.Single(Commands).CommandText);
            Commands.Clear();
            // Commands is cleared between read and update, so the single command checked next is
            // the update.
            provider.Update(panel);

            Assert.True(panel.Disabled);
            // The update is expected to send @isDeleted as false for a panel that was only
            // disabled.
            Assert.Equal(false, Parameter(Assert.Single(Commands), "@isDeleted"));
        }

        [Fact]
        public void TrafficEventManager_EntryWithoutNotificationTimeIsMapped()
        {
            var entries = new[] { new NotificationHistoryEntryDataModel { EventCode = "E1", LastNotificationTime = null } };

            // A null LastNotificationTime must map without error to a null lastNotificationTime.
            var dto = Assert.Single(factory.Resolve<IMapperResolver>().Map<IEnumerable<NotificationHistoryMassiveCommandDto>>(entries));

            Assert.Equal("E1", dto.eventCode);
            Assert.Null(dto.lastNotificationTime);
        }
    }
}
