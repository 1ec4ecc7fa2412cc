/*
 * Checks how the data layer's agents merge what several providers return, using fakes registered
 * under names in the one factory the whole process shares. RegisterProviders runs once, when
 * Joined is first read, so every test here sees the same fakes and the same status map. Most tests
 * resolve an agent from that factory and check the merged result against the fakes' fixed answers.
 * The detection-unit test instead builds its agent directly on a fake status map, so it does not
 * depend on the shared factory.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Braroro.Elvovia.Libs.DependencyInjection;
using Braroro.Elvovia.TC.Libs.Abstractions;
using Braroro.Elvovia.TC.Libs.DataLayer.Alarms;
using Braroro.Elvovia.TC.Libs.DataLayer.ApiGateway;
using Braroro.Elvovia.TC.Libs.DataLayer.ExcelReports;
using Braroro.Elvovia.TC.Libs.DataLayer.Measuring;
using Braroro.Elvovia.TC.Libs.DataLayer.Notifications;
using Braroro.Elvovia.TC.Libs.DataLayer.SignalGroupFeedbackExporter;
using Braroro.Elvovia.TC.Libs.DataModels;
using Braroro.Elvovia.TC.Libs.DataModels.ExcelReports;
using Braroro.Elvovia.TC.Libs.MemoryStorage;
using Braroro.Elvovia.TC.Libs.StatusMap;
using Xunit;
using Handlers = System.Collections.Generic.Dictionary<string, System.Func<object[], object>>;

namespace DataLayer.Tests
{
    /// <summary>
    /// The agents' merge rules, with providers registered by name beside the ones DatabaseUse names:
    /// the Camera asset type is configured to the databases FakeA and FakeB.
    /// </summary>
    public class MergeRulesTests
    {
        /// <summary>
        /// Each fake answers only the methods named in its table; any other call returns null or
        /// the default of a value type.
        /// </summary>
        public static void RegisterProviders(IDependencyFactory f)
        {
            // One alarm and a null from this provider, an exception from the next and one alarm
            // from the third: the alarm test expects exactly "A" and "C", so the null and the
            // throwing provider add nothing.
            f.RegisterInstance(Fake<IAlarmProvider>.Of(new Handlers { ["Select"] = a => new[] { new Alarm { Code = "A" }, null } }), "AlarmsA");
            f.RegisterInstance(Fake<IAlarmProvider>.Of(new Handlers { ["Select"] = a => throw new InvalidOperationException("down") }), "AlarmsB");
            f.RegisterInstance(Fake<IAlarmProvider>.Of(new Handlers { ["Select"] = a => new[] { new Alarm { Code = "C" } } }), "AlarmsC");

            // The Camera type is configured to both of these databases, so a camera insert
            // succeeds through FakeA even though FakeB throws. A type configured only to FakeB has
            // no provider that succeeds.
            f.RegisterInstance(Fake<IMeasurementProvider>.Of(new Handlers { ["Insert"] = a => true }), "FakeA");
            f.RegisterInstance(Fake<IMeasurementProvider>.Of(new Handlers { ["Insert"] = a => throw new InvalidOperationException("down") }), "FakeB");

            // Controller c1 appears in both providers with progress ids 1 and 2, and c2 only here
            // with 1. The merge should therefore give c1 → {1, 2} and c2 → {1}.
            f.RegisterInstance(Fake<ISignalGroupFeedbackExporterProvider>.Of(new Handlers { ["SelectControllerSignalGroups"] = a => new[] {
                new ControllerSignalGroup { ControllerGuid = "c1", ProgressId = 1 }, new ControllerSignalGroup { ControllerGuid = "c2", ProgressId = 1 } } }), "GroupsA");
            f.RegisterInstance(Fake<ISignalGroupFeedbackExporterProvider>.Of(new Handlers { ["SelectControllerSignalGroups"] = a => new[] {
                new ControllerSignalGroup { ControllerGuid = "c1", ProgressId = 2 } } }), "GroupsB");

            // Both fakes count into one static counter and return different ids, so the test can
            // check both how many providers were called and whose result was kept.
            f.RegisterInstance(Fake<IUIDownloadsProvider>.Of(new Handlers { ["Insert"] = a => { uiDownloadInserts++; return 1; } }), "DownloadsA");
            f.RegisterInstance(Fake<IUIDownloadsProvider>.Of(new Handlers { ["Insert"] = a => { uiDownloadInserts++; return 2; } }), "DownloadsB");

            f.RegisterInstance(Fake<INotificationProvider>.Of(new Handlers { ["Save"] = a => true }), "NotificationsA");
            f.RegisterInstance(Fake<INotificationProvider>.Of(new Handlers { ["Save"] = a => false }), "NotificationsB");
        }

        /// <summary>
        /// Counts inserts across the whole process and is never reset. The expected value of 2
        /// holds only while a single UI-download insert is made through the shared factory.
        /// </summary>
        private static int uiDownloadInserts;

        /// <summary>
        /// Shares the lazily built factory with any other test class that reads TestFactory.Joined.
        /// </summary>
        private static IDependencyFactory Factory => TestFactory.Joined;

        [Fact]
        public void AlarmSelect_MergesEveryProvider_SkippingNullsAndAFailingProvider()
        {
            // The agent resolves its providers by name, so both alarm fakes that answer and the
            // one that throws are all asked.
            var alarms = Factory.Resolve<IAlarmAgent>().Select(AssetType.Camera, 7).Select(a => a.Code);

            // Sorted before comparing, because the order in which providers answer is not part of
            // the rule.
            Assert.Equal(new[] { "A", "C" }, alarms.OrderBy(c => c));
        }

        [Fact]
        public void MeasurementInsert_GoesToTheAssetTypesDatabases_SkippingAFailingProvider()
        {
            var statusMap = Factory.Resolve<IStatusMap>();
            // New Guids for Uid and ExternalId keep these assets apart from any others written to
            // the shared status map.
            var camera = new Asset { Uid = Guid.NewGuid().ToString(), ExternalId = Guid.NewGuid().ToString("N"), SystemUid = "SYS", Type = AssetType.Camera };
            var tunnel = new Asset { Uid = Guid.NewGuid().ToString(), ExternalId = Guid.NewGuid().ToString("N"), SystemUid = "SYS", Type = AssetType.Tunnel };
            statusMap.Asset.Set(camera);
            statusMap.Asset.Set(tunnel);
            var agent = Factory.Resolve<IMeasurementAgent>();

            // FakeB throwing is logged and skipped.
            Assert.True(agent.Insert(new Measurement { AssociatedAsset = camera.Uid, Samples = new List<Sample>() }));
            // No database configured for the asset's type: nothing stores it.
            Assert.False(agent.Insert(new Measurement { AssociatedAsset = tunnel.Uid, Samples = new List<Sample>() }));
            // An asset missing from the status map is refused.
            Assert.Throws<ValidationException>(() => agent.Insert(new Measurement { AssociatedAsset = "missing", Samples = new List<Sample>() }));
        }

        [Fact]
        public void MeasurementInsert_IsFalse_WhenEveryProviderOfTheAssetTypeFails()
        {
            var sign = new Asset { Uid = Guid.NewGuid().ToString(), ExternalId = Guid.NewGuid().ToString("N"), SystemUid = "SYS", Type = AssetType.VariableMessageSign };
            Factory.Resolve<IStatusMap>().Asset.Set(sign);

            // FakeB, the only database configured for the type, throws.
            Assert.False(Factory.Resolve<IMeasurementAgent>().Insert(new Measurement { AssociatedAsset = sign.Uid, Samples = new List<Sample>() }));
        }

        [Fact]
        public void UIDownloadInsert_GoesToEveryProvider_KeepingTheFirstResult()
        {
            // DownloadsA returns 1 and DownloadsB returns 2; getting 1 while the counter reaches 2
            // shows that both were called and the first result was kept.
            Assert.Equal(1, Factory.Resolve<IUIDownloadsAgent>().Insert(new UIDownloads()));
            Assert.Equal(2, uiDownloadInserts);
        }

        [Fact]
        public void NotificationSave_IsFalse_WhenAProviderFailsToSave()
        {
            // NotificationsA saves and NotificationsB returns false, so one failing provider is
            // enough to make Save false.
            Assert.False(Factory.Resolve<INotificationAgent>().Save(new Braroro.Elvovia.TC.Libs.DataModels.Notifications.Notification(), null, new int[0]));
        }

        [Fact]
        public void DetectionUnitById_PrefersTheUnitWithThatExternalId()
        {
            // This unit has no ExternalId, while the next has "12".
            var anyId = new Asset { Uid = "u1", SystemUid = "SYS", Type = AssetType.DetectionUnit };
            var exact = new Asset { Uid = "u2", ExternalId = "12", SystemUid = "SYS", Type = AssetType.DetectionUnit };
            var assets = Fake<IMemoryStorageTypedProvider<Asset>>.Of(new Handlers { ["GetAll"] = a => new[] { anyId, exact } });
            // The status map's Asset property is answered through its getter's method name,
            // get_Asset, and returns the fake storage holding both units.
            var agent = new ApiGatewayAgent(Fake<IStatusMap>.Of(new Handlers { ["get_Asset"] = a => assets }), null, null, null);

            Assert.Same(exact, agent.GetDetectionUnitById("SYS", "12"));
            // No unit has ExternalId "13", and the test expects the unit without an ExternalId in
            // that case.
            Assert.Same(anyId, agent.GetDetectionUnitById("SYS", "13"));
        }

        [Fact]
        public void ControllerSignalGroups_AreMergedFromAllProviders_ByControllerGuid()
        {
            var groups = Factory.Resolve<ISignalGroupFeedbackExporterAgent>().SelectControllerSignalGroups();

            Assert.Equal(new[] { 1, 2 }, groups["c1"].OrderBy(x => x));
            Assert.Equal(new[] { 1 }, groups["c2"]);
        }
    }
}
