using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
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
using Braroro.Elvovia.TC.Libs.Abstractions.DataPersistence;
using Braroro.Elvovia.TC.Libs.Abstractions.ServiceHosting;
using Braroro.Elvovia.TC.Libs.Config.Json;
using Braroro.Elvovia.TC.Libs.DataModels;
using Braroro.Elvovia.TC.Libs.Json.Newtonsoft;
using Braroro.Elvovia.TC.Libs.MemoryStorage;
using Braroro.Elvovia.TC.Libs.MemoryStorage.StackExchange;
using Braroro.Elvovia.TC.Libs.Messaging;
using Braroro.Elvovia.TC.Libs.PubSub;
using Braroro.Elvovia.TC.Libs.StatusMap;
using Braroro.Elvovia.TC.Omnia.RtmsAdapter;
using Braroro.Elvovia.TC.Omnia.RtmsAdapter.Config;
using Braroro.Elvovia.TC.Omnia.RtmsAdapter.Data.Models;
using Braroro.Elvovia.TC.Omnia.RtmsAdapter.Tasks;
using Braroro.Elvovia.TC.Omnia.RtmsAdapter.WorkerService;
using MySqlConnector;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace RtmsAdapter.Tests
{
    /// <summary>
    /// The program's factory joined as the service program (009) joins it, with the storage and broker
    /// that UseMicroserviceDefaults registers. Settings: the program's appsettings.json (copied as rtmsadapter.json), then
    /// rtms-tests.json (redis db 15, the main server's stand-in started here on 127.0.0.1:5391, SQLite
    /// rtms-tests.db).
    /// Needs on this machine: MariaDB with rtms.sql, redis-server and rabbitmq-server.
    /// </summary>
    internal static class Rtms
    {
        public const string MySql = "Server=127.0.0.1;Port=3306;Database=rtms;User ID=rtms;Password=rtms";

        /// <summary> The main server's REST stand-in (stubs/OmniaServer) and the calls it received. </summary>
        private static Microsoft.AspNetCore.Builder.WebApplication server;
        private static ConcurrentQueue<OmniaServer.Call> calls;

        public static readonly ConcurrentQueue<object> Sent = new ConcurrentQueue<object>();

        private static readonly Lazy<IDependencyFactory> joined = new Lazy<IDependencyFactory>(() =>
        {
            File.Delete("rtms-tests.db");
            var f = DependencyFactory.Instance.UseDependencyInjectionUnity().UseIO().UseJsonNewtonsoft().UseJsonConfigAdapter();
            var json = (JsonAdapter)f.Resolve<IConfigValueProvider>();
            json.ConfigPath = AppContext.BaseDirectory;
            json.ConfigFiles = new[] { "rtmsadapter.json", "rtms-tests.json" };
            f.UseSerialization().UseAbstractions().UsePubSub().UseMessageBroker().UseMemoryStorage().UseStackExchange().UseStatusMap();
            f.Initialize();

            // Queues of this run only, so nothing left from another run is read.
            var run = Guid.NewGuid().ToString("N");
            ((TaskMeasurementConfig)f.Resolve<ITaskMeasurementConfig>()).OutcomingQueueLive = "rtms-tests-live-" + run;
            ((TaskDiagnosticConfig)f.Resolve<ITaskDiagnosticConfig>()).DiagnosticStatusQueue = "rtms-tests-diagnostic-" + run;
            var subscriber = f.Resolve<IMessageBroker>();
            subscriber.Subscribe("rtms-tests-live-" + run, (s, e) => Sent.Enqueue(e.Message));
            subscriber.Subscribe("rtms-tests-diagnostic-" + run, (s, e) => Sent.Enqueue(e.Message));

            server = OmniaServer.Server.Create(5391, null, out calls);
            server.StartAsync().Wait();
            return f;
        });

        public static IDependencyFactory Factory => joined.Value;

        /// <summary>
        /// Sets the clock so the current five-minute period ends at periodEnd (local time), one
        /// minute into the next, and stores periodEnd minus five minutes as the last run.
        /// </summary>
        public static DateTime At(DateTime periodEnd)
        {
            var start = DateTime.UtcNow;
            var now = periodEnd.AddMinutes(1).ToUniversalTime();
            Clock.GetNow = () => now + (DateTime.UtcNow - start);
            var config = Factory.Resolve<IRepository<ConfigDB>>();
            var lastRun = new ConfigDB { Key = "LastRun", Value = periodEnd.AddMinutes(-5).ToString("yyyyMMdd-HHmm") };
            if (config.Get(new object[] { "LastRun" }) == null) config.Add(lastRun); else config.Update(lastRun);
            return periodEnd;
        }

        /// <summary> A test's own period: today, at an hour of its own. </summary>
        public static DateTime Period(int hour) => DateTime.Today.AddHours(hour);

        /// <summary> An RTMS unit with its lanes' detectors ("unit-1", "unit-2"...) in the status map. </summary>
        public static (Asset Unit, Asset[] Detectors) NewUnit(int lanes)
        {
            var statusMap = Factory.Resolve<IStatusMap>();
            var unit = new Asset
            {
                Uid = Guid.NewGuid().ToString(), Id = Random.Shared.Next(), ExternalId = Guid.NewGuid().ToString("N"), SystemUid = "RTMS",
                Type = AssetType.DetectionUnit, DeviceType = TaskBase.DeviceType,
                MeasurementClassifications = Enumerable.Range(0, 6).Select(i => "class" + i).ToList()
            };
            var detectors = Enumerable.Range(1, lanes).Select(lane => new Asset
            {
                Uid = Guid.NewGuid().ToString(), Id = Random.Shared.Next(), ExternalId = unit.ExternalId + "-" + lane, SystemUid = "RTMS",
                Type = AssetType.TrafficDetector
            }).ToArray();
            statusMap.Asset.Set(unit);
            foreach (var detector in detectors) statusMap.Asset.Set(detector);
            return (unit, detectors);
        }

        public static void Forget((Asset Unit, Asset[] Detectors) unit)
        {
            var statusMap = Factory.Resolve<IStatusMap>();
            statusMap.Asset.Delete(unit.Unit);
            foreach (var detector in unit.Detectors) statusMap.Asset.Delete(detector);
        }

        /// <summary>
        /// Rows of one lane (zone = lane - 1) in the period ending at periodEnd, one second apart
        /// back from its end; volume1 is 1 on every row, volume0 the rest of the volume.
        /// </summary>
        public static void Rows(Asset unit, DateTime periodEnd, int lane, params (int Volume, int Speed, double Occupancy)[] rows)
        {
            using var connection = new MySqlConnection(MySql);
            connection.Open();
            for (var i = 0; i < rows.Length; i++)
            {
                using var insert = new MySqlCommand("INSERT INTO rtmsdata (id, date, msg, zone, volume, volume0, volume1, speed, occupancy) VALUES (@id, @date, @msg, @zone, @volume, @volume0, 1, @speed, @occupancy)", connection);
                insert.Parameters.AddWithValue("@id", unit.ExternalId);
                insert.Parameters.AddWithValue("@date", periodEnd.AddSeconds(-i));
                insert.Parameters.AddWithValue("@msg", i + 1);
                insert.Parameters.AddWithValue("@zone", lane - 1);
                insert.Parameters.AddWithValue("@volume", rows[i].Volume);
                insert.Parameters.AddWithValue("@volume0", rows[i].Volume - 1);
                insert.Parameters.AddWithValue("@speed", rows[i].Speed);
                insert.Parameters.AddWithValue("@occupancy", rows[i].Occupancy);
                insert.ExecuteNonQuery();
            }
        }

        public static void LiveState(Asset unit, int? state)
        {
            using var connection = new MySqlConnection(MySql);
            connection.Open();
            using var insert = new MySqlCommand("INSERT INTO rtms_live_view (id, enabled, State, lastUpdate) VALUES (@id, 1, @state, NOW())", connection);
            insert.Parameters.AddWithValue("@id", unit.ExternalId);
            insert.Parameters.AddWithValue("@state", state);
            insert.ExecuteNonQuery();
        }

        /// <summary> One timer tick of the task, as its timer runs it. </summary>
        public static void Tick<TTask>() => typeof(HostedServiceBase).GetMethod("OnTimerElapsed", BindingFlags.NonPublic | BindingFlags.Instance)
            .Invoke(Service<TTask>(), new object[] { null });

        /// <summary> One tick of the measurement task's recovery timer. </summary>
        public static void Recover() => typeof(TaskMeasurement).GetMethod("RecoverData", BindingFlags.NonPublic | BindingFlags.Instance)
            .Invoke(Service<TaskMeasurement>(), new object[] { null });

        private static object Service<TTask>() => Factory.Resolve<IHostedService>(typeof(TTask).FullName);

        /// <summary> The messages received so far that name one of the assets, waiting up to wait ms for count of them. </summary>
        public static List<TMessage> Received<TMessage>(IEnumerable<Asset> assets, int count, Func<TMessage, IEnumerable<string>> associated, int wait = 60000)
        {
            var uids = assets.Select(a => a.Uid).ToHashSet();
            var watch = Stopwatch.StartNew();
            List<TMessage> found;
            do
            {
                found = Sent.OfType<TMessage>().Where(m => associated(m).Any(uids.Contains)).ToList();
                if (found.Count >= count) break;
                Thread.Sleep(100);
            } while (watch.ElapsedMilliseconds < wait);
            return found;
        }

        public static List<MeasurementCollection> Measurements(IEnumerable<Asset> detectors, int count, int wait = 60000) =>
            Received<MeasurementCollection>(detectors, count, m => m.Items.Select(i => i.AssociatedAsset), wait);

        public static List<DiagnosticStatusCollection> Statuses(IEnumerable<Asset> assets, int count) =>
            Received<DiagnosticStatusCollection>(assets, count, m => m.Items.Select(i => i.AssociatedAsset));

        /// <summary> Bodies of the alarms posted for the asset with the token of the settings, in order. </summary>
        public static string[] AlarmsOf(Asset asset) => calls.Where(c => c.Method == "POST" && c.Path == $"/detectionunits/{asset.Uid}/alarms" && c.Query == "?token=rtms-token").Select(c => c.Body).ToArray();
    }
}
