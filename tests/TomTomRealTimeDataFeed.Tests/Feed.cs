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
using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataAccess.PostgreSQL;
using Braroro.Elvovia.TC.Libs.DataModels;
using Braroro.Elvovia.TC.Libs.Json.Newtonsoft;
using Braroro.Elvovia.TC.Libs.Mapping.AutoMapper;
using Braroro.Elvovia.TC.Libs.MemoryStorage;
using Braroro.Elvovia.TC.Libs.MemoryStorage.StackExchange;
using Braroro.Elvovia.TC.Libs.Messaging;
using Braroro.Elvovia.TC.Libs.PubSub;
using Braroro.Elvovia.TC.Libs.StatusMap;
using Braroro.Elvovia.TC.Omnia.TomTomRealTimeDataFeed;
using Braroro.Elvovia.TC.Omnia.TomTomRealTimeDataFeed.Config;
using Braroro.Elvovia.TC.Omnia.TomTomRealTimeDataFeed.Measuring;
using Braroro.Elvovia.TC.Omnia.TomTomRealTimeDataFeed.Models;
using Npgsql;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace TomTomRealTimeDataFeed.Tests
{
    /// <summary>
    /// The program's factory joined as the service program (009) joins it, with the storage, broker
    /// and PostgreSQL link that UseMicroserviceDefaults registers. Settings: the program's
    /// appsettings.json (PostgreSQL database optima as "Optima", SQLite tomtom.db), then
    /// tomtom-tests.json (redis db 12). Needs on this machine: PostgreSQL with the optima database
    /// (optima.sql, applied here too), redis-server and rabbitmq-server.
    /// </summary>
    internal static class Feed
    {
        public const string Optima = "Host=localhost;Port=5432;Database=optima;Username=omnia;Password=omnia";

        public static readonly ConcurrentQueue<MeasurementCollection> Sent = new ConcurrentQueue<MeasurementCollection>();

        private static readonly Lazy<IDependencyFactory> joined = new Lazy<IDependencyFactory>(() =>
        {
            File.Delete(Path.Combine(AppContext.BaseDirectory, "tomtom.db"));
            Sql(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "optima.sql")));

            var f = DependencyFactory.Instance.UseDependencyInjectionUnity().UseIO().UseJsonNewtonsoft().UseJsonConfigAdapter();
            var json = (JsonAdapter)f.Resolve<IConfigValueProvider>();
            json.ConfigPath = AppContext.BaseDirectory;
            json.ConfigFiles = new[] { "appsettings.json", "tomtom-tests.json" };
            f.UseSerialization().UseAbstractions().UseAutoMapper()
                .UseDataAccess().UsePostgreSqlClient().UsePubSub().UseMessageBroker().UseMemoryStorage().UseStackExchange().UseStatusMap();
            f.Initialize();

            // A queue of this run only, so nothing left from another run is read.
            var config = (TomTomConfig)f.Resolve<ITomTomConfig>();
            config.OutputQueue = "tomtom-tests-" + Guid.NewGuid().ToString("N");
            f.Resolve<IMessageBroker>().Subscribe(config.OutputQueue, (s, e) => Sent.Enqueue((MeasurementCollection)e.Message));
            return f;
        });

        public static IDependencyFactory Factory => joined.Value;

        public static TomTomConfig Config => (TomTomConfig)Factory.Resolve<ITomTomConfig>();

        public static void Sql(string sql)
        {
            using var connection = new NpgsqlConnection(Optima);
            connection.Open();
            using var command = new NpgsqlCommand(sql, connection);
            command.ExecuteNonQuery();
        }

        /// <summary>
        /// Empties both views, then puts each reading in the measure view, its street in the arc view
        /// with the given TomTom street, all with the time cdat (UTC, whole seconds).
        /// </summary>
        public static void Readings(DateTime cdat, params (long Strt, string StreetTomTom, double Speed)[] readings)
        {
            Sql("DELETE FROM tomtom_rltm_data; DELETE FROM braroro_street_data;");
            using var connection = new NpgsqlConnection(Optima);
            connection.Open();
            foreach (var r in readings)
            {
                using var command = new NpgsqlCommand("INSERT INTO tomtom_rltm_data VALUES (@strt, 1, @cdat, @speed, 90); INSERT INTO braroro_street_data VALUES (@strt, 1, @street, '7');", connection);
                command.Parameters.AddWithValue("@strt", r.Strt);
                command.Parameters.AddWithValue("@cdat", DateTime.SpecifyKind(cdat, DateTimeKind.Unspecified));
                command.Parameters.AddWithValue("@speed", r.Speed);
                command.Parameters.AddWithValue("@street", r.StreetTomTom);
                command.ExecuteNonQuery();
            }
        }

        /// <summary> A time later than any reading read before, in whole seconds (UTC). </summary>
        public static DateTime NewTime()
        {
            Thread.Sleep(1000);
            var now = DateTime.UtcNow;
            return new DateTime(now.Year, now.Month, now.Day, now.Hour, now.Minute, now.Second, DateTimeKind.Utc);
        }

        /// <summary> An arc asset in the status map with this ExternalId, of the system the settings name. </summary>
        public static Asset Arc(string externalId)
        {
            var arc = new Asset { Uid = Guid.NewGuid().ToString(), Id = Random.Shared.Next(), ExternalId = externalId, SystemUid = Config.InternalSystemUidFixed, Type = AssetType.Arc };
            Factory.Resolve<IStatusMap>().Asset.Set(arc);
            return arc;
        }

        public static string NewStreet() => Random.Shared.Next(1, int.MaxValue).ToString();

        /// <summary> One timer tick of the task, as its timer runs it. </summary>
        public static void Tick() => typeof(HostedServiceBase).GetMethod("OnTimerElapsed", BindingFlags.NonPublic | BindingFlags.Instance)
            .Invoke(Factory.Resolve<IHostedService>(typeof(TaskMeasurement).FullName), new object[] { null });

        /// <summary> The stored readings of these streets. </summary>
        public static TomTomMeasure[] Stored(params long[] strt)
        {
            var keys = strt.Select(s => s.ToString()).ToArray();
            return Factory.Resolve<IRepository<TomTomMeasure>>().GetAll(m => keys.Contains(m.Strt));
        }

        /// <summary> The messages received so far naming one of the arcs, waiting up to wait ms for count of them. </summary>
        public static List<MeasurementCollection> Received(IEnumerable<Asset> arcs, int count, int wait = 60000)
        {
            var uids = arcs.Select(a => a.Uid).ToHashSet();
            var watch = Stopwatch.StartNew();
            List<MeasurementCollection> found;
            do
            {
                found = Sent.Where(m => m.Items.Any(i => uids.Contains(i.AssociatedAsset))).ToList();
                if (found.Count >= count) break;
                Thread.Sleep(100);
            } while (watch.ElapsedMilliseconds < wait);
            return found;
        }
    }
}
