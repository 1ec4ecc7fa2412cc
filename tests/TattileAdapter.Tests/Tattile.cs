using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using Braroro.Elvovia.Libs.DependencyInjection;
using Braroro.Elvovia.Libs.DependencyInjection.Unity;
using Braroro.Elvovia.Libs.IO;
using Braroro.Elvovia.Libs.Serialization;
using Braroro.Elvovia.TC.Libs.Abstractions;
using Braroro.Elvovia.TC.Libs.Abstractions.Config;
using Braroro.Elvovia.TC.Libs.Abstractions.Logging;
using Braroro.Elvovia.TC.Libs.Abstractions.ServiceHosting;
using Braroro.Elvovia.TC.Libs.Config.Json;
using Braroro.Elvovia.TC.Libs.DataModels;
using Braroro.Elvovia.TC.Libs.Json.Newtonsoft;
using Braroro.Elvovia.TC.Libs.Logging.Serilog;
using Braroro.Elvovia.TC.Libs.Mapping.AutoMapper;
using Braroro.Elvovia.TC.Libs.MemoryStorage;
using Braroro.Elvovia.TC.Libs.MicroserviceChassis;
using Braroro.Elvovia.TC.Libs.Messaging;
using Braroro.Elvovia.TC.Libs.StatusMap;
using Braroro.Elvovia.TC.Omnia.TattileAdapter;
using Braroro.Elvovia.TC.Omnia.TattileAdapter.Config;
using Braroro.Elvovia.TC.Omnia.TattileAdapter.Tasks;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace TattileAdapter.Tests
{
    /// <summary>
    /// The program's factory joined as the service program (009) joins it. Settings: the program's
    /// appsettings.json, then tattile-tests.json (redis db 13, alarms with the token tattile-token to
    /// the stand-in below on 127.0.0.1:5394). The status map holds one reachable detection unit on a
    /// loopback address with its detector and its LPR unit, and one unit on 127.255.255.255, the
    /// loopback broadcast address, which a ping cannot reach (the kernel refuses the send, nothing
    /// goes out). Needs redis-server and rabbitmq-server.
    /// </summary>
    internal static class Tattile
    {
        public static readonly ConcurrentQueue<(string Path, string Body, string Query)> Alarms = new ConcurrentQueue<(string, string, string)>();

        public static readonly ConcurrentQueue<DiagnosticStatusCollection> Statuses = new ConcurrentQueue<DiagnosticStatusCollection>();

        public static Asset Reachable, Detector, LprUnit, Unreachable;

        /// <summary> An alarm path the stand-in answers with 500. </summary>
        public static volatile string FailingAlarmPath;

        private static readonly Lazy<IDependencyFactory> joined = new Lazy<IDependencyFactory>(() =>
        {
            var f = DependencyFactory.Instance.UseDependencyInjectionUnity().UseIO().UseJsonNewtonsoft().UseJsonConfigAdapter();
            var json = (JsonAdapter)f.Resolve<IConfigValueProvider>();
            json.ConfigPath = AppContext.BaseDirectory;
            json.ConfigFiles = new[] { "appsettings.json", "tattile-tests.json" };
            f.UseSerilog().UseSerialization().UseAbstractions().UseAutoMapper();
            f.UseMicroserviceDefaults();
            f.Initialize();

            // The queue of this run only, so nothing left from another run is read.
            var queue = "tattile-tests-diagnostic-" + Guid.NewGuid().ToString("N");
            ((TaskDiagnosticConfig)f.Resolve<ITaskDiagnosticConfig>()).DiagnosticStatusQueue = queue;
            f.Resolve<IMessageBroker>().Subscribe(queue, (s, e) => Statuses.Enqueue((DiagnosticStatusCollection)e.Message));

            var listener = new HttpListener();
            listener.Prefixes.Add("http://127.0.0.1:5394/");
            listener.Start();
            Task.Run(async () =>
            {
                while (true)
                {
                    var context = await listener.GetContextAsync();
                    Alarms.Enqueue((context.Request.Url.AbsolutePath, new StreamReader(context.Request.InputStream).ReadToEnd(), context.Request.Url.Query));
                    context.Response.StatusCode = context.Request.Url.AbsolutePath == FailingAlarmPath ? 500 : 200;
                    context.Response.Close();
                }
            });

            // Redis db 13 emptied: units left by an earlier run share the unreachable unit's address.
            f.Resolve<IMemoryStorageDatabase>().Flush();
            var statusMap = f.Resolve<IStatusMap>();
            var deviceType = f.Resolve<IOmniaMappingConfiguration>().DeviceType;
            var ip = $"127.0.{Random.Shared.Next(1, 255)}.{Random.Shared.Next(1, 255)}";
            Reachable = Unit(AssetType.DetectionUnit, deviceType, ip);
            LprUnit = Unit(AssetType.LprUnit, deviceType, ip);
            Unreachable = Unit(AssetType.DetectionUnit, deviceType, "127.255.255.255");
            Detector = Unit(AssetType.Detector, null, null);
            Detector.Parameters.Add(new AssetParameter("detectionunitid", Reachable.Id.ToString()));
            foreach (var asset in new[] { Reachable, LprUnit, Unreachable, Detector }) statusMap.Asset.Set(asset);

            // The task loads its devices when it starts; its first tick comes with the timer interval.
            Service.StartAsync(CancellationToken.None).Wait();
            return f;
        });

        public static IDependencyFactory Factory => joined.Value;

        private static IHostedService Service => DependencyFactory.Instance.Resolve<IHostedService>(typeof(TaskDiagnostic).FullName);

        private static Asset Unit(AssetType type, string deviceType, string ip) => new Asset
        {
            Uid = Guid.NewGuid().ToString(), ExternalId = Guid.NewGuid().ToString("N"), Id = Random.Shared.Next(), Type = type, DeviceType = deviceType,
            Parameters = ip == null ? new List<AssetParameter>() : new List<AssetParameter> { new AssetParameter("IP_ADDRESS", ip) }
        };

        /// <summary> One timer tick of the diagnostic task, as its timer runs it. </summary>
        public static void Tick() => typeof(HostedServiceBase).GetMethod("OnTimerElapsed", BindingFlags.NonPublic | BindingFlags.Instance)
            .Invoke(Factory.Resolve<IHostedService>(typeof(TaskDiagnostic).FullName), new object[] { null });

        /// <summary> Waits up to 60 s for the condition. </summary>
        public static void WaitFor(Func<bool> condition)
        {
            var watch = Stopwatch.StartNew();
            while (!condition() && watch.ElapsedMilliseconds < 60000) Thread.Sleep(100);
        }

        /// <summary> The status last sent for each asset, once every asset has one. </summary>
        public static Dictionary<string, int> StatusOf(params Asset[] assets)
        {
            Dictionary<string, int> Found() => Statuses.SelectMany(c => c.Items).GroupBy(s => s.AssociatedAsset)
                .ToDictionary(g => g.Key, g => (int)g.Last().Parameters.Single(p => p.Key == "1").Value);
            WaitFor(() => assets.All(a => Found().ContainsKey(a.Uid)));
            return Found();
        }

        public static string[] AlarmsOf(string resource, Asset asset) => Alarms.Where(a => a.Path == $"/{resource}/{asset.Uid}/alarms").Select(a => a.Body).ToArray();
    }
}
