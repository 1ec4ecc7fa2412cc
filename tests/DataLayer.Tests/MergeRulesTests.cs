using System;
using System.Collections.Generic;
using System.Linq;
using Braroro.Elvovia.Libs.DependencyInjection;
using Braroro.Elvovia.TC.Libs.Abstractions;
using Braroro.Elvovia.TC.Libs.DataLayer.Alarms;
using Braroro.Elvovia.TC.Libs.DataLayer.Measuring;
using Braroro.Elvovia.TC.Libs.DataLayer.SignalGroupFeedbackExporter;
using Braroro.Elvovia.TC.Libs.DataModels;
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
        public static void RegisterProviders(IDependencyFactory f)
        {
            f.RegisterInstance(Fake<IAlarmProvider>.Of(new Handlers { ["Select"] = a => new[] { new Alarm { Code = "A" }, null } }), "AlarmsA");
            f.RegisterInstance(Fake<IAlarmProvider>.Of(new Handlers { ["Select"] = a => throw new InvalidOperationException("down") }), "AlarmsB");
            f.RegisterInstance(Fake<IAlarmProvider>.Of(new Handlers { ["Select"] = a => new[] { new Alarm { Code = "C" } } }), "AlarmsC");

            f.RegisterInstance(Fake<IMeasurementProvider>.Of(new Handlers { ["Insert"] = a => true }), "FakeA");
            f.RegisterInstance(Fake<IMeasurementProvider>.Of(new Handlers { ["Insert"] = a => throw new InvalidOperationException("down") }), "FakeB");

            f.RegisterInstance(Fake<ISignalGroupFeedbackExporterProvider>.Of(new Handlers { ["SelectControllerSignalGroups"] = a => new[] {
                new ControllerSignalGroup { ControllerGuid = "c1", ProgressId = 1 }, new ControllerSignalGroup { ControllerGuid = "c2", ProgressId = 1 } } }), "GroupsA");
            f.RegisterInstance(Fake<ISignalGroupFeedbackExporterProvider>.Of(new Handlers { ["SelectControllerSignalGroups"] = a => new[] {
                new ControllerSignalGroup { ControllerGuid = "c1", ProgressId = 2 } } }), "GroupsB");
        }

        private static IDependencyFactory Factory => TestFactory.Joined;

        [Fact]
        public void AlarmSelect_MergesEveryProvider_SkippingNullsAndAFailingProvider()
        {
            var alarms = Factory.Resolve<IAlarmAgent>().Select(AssetType.Camera, 7).Select(a => a.Code);

            Assert.Equal(new[] { "A", "C" }, alarms.OrderBy(c => c));
        }

        [Fact]
        public void MeasurementInsert_GoesToTheAssetTypesDatabases_SkippingAFailingProvider()
        {
            var statusMap = Factory.Resolve<IStatusMap>();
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
        public void ControllerSignalGroups_AreMergedFromAllProviders_ByControllerGuid()
        {
            var groups = Factory.Resolve<ISignalGroupFeedbackExporterAgent>().SelectControllerSignalGroups();

            Assert.Equal(new[] { 1, 2 }, groups["c1"].OrderBy(x => x));
            Assert.Equal(new[] { 1 }, groups["c2"]);
        }
    }
}
