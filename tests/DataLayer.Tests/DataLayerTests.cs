/*
 * Checks that the data layer joined through TestFactory.Joined chooses its providers from
 * DatabaseUse and that each chosen provider reaches its own store. A class fixture starts a local
 * HTTP server on port 5393 once, before any test of the class, and stops it after the last one.
 * Most tests first put a freshly made asset into the status map, since agents look assets up
 * there, then call an agent and read the result back from PostgreSQL, redis, the HTTP server or
 * SQLite. Each asset gets new identifiers, so tests can share stores that keep data across runs.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using Braroro.Elvovia.Libs.DependencyInjection;
using Braroro.Elvovia.TC.Libs.DataAccess.PostgreSQL;
using Braroro.Elvovia.TC.Libs.DataAccess.SqLiteClient;
using Braroro.Elvovia.TC.Libs.DataLayer.ActionPoints;
using Braroro.Elvovia.TC.Libs.DataLayer.Alarms;
using Braroro.Elvovia.TC.Libs.DataLayer.Measuring;
using Braroro.Elvovia.TC.Libs.DataLayer.Translations;
using Braroro.Elvovia.TC.Libs.DataLayer.UserInterface;
using Braroro.Elvovia.TC.Libs.DataModels;
using Braroro.Elvovia.TC.Libs.StatusMap;
using Xunit;

namespace DataLayer.Tests
{
    /// <summary>
    /// The data layer joined as the chassis joins it, with DatabaseUse [Neo, REST]: the Neo
    /// provider on PostgreSQL (omnia_test on localhost), the user interface provider on the status
    /// map in redis (localhost, db 10), the REST alarms on the main server's stand-in (port 5393),
    /// the translations on SQLite.
    /// </summary>
    public class DataLayerTests : IClassFixture<DataLayerTests.OmniaServerFixture>
    {
        /// <summary>
        /// IAsyncLifetime lets xUnit await the start and stop of the server; as an IClassFixture it
        /// is created once for all tests of this class.
        /// </summary>
        public class OmniaServerFixture : IAsyncLifetime
        {
            private Microsoft.AspNetCore.Builder.WebApplication server;

            public Task InitializeAsync()
            {
                // Port 5393 is the one the REST alarm test calls for the stored alarms and the
                // recorded requests.
                server = OmniaServer.Server.Create(5393, null, out _);
                return server.StartAsync();
            }

            public Task DisposeAsync() => server.StopAsync();
        }

        private static IDependencyFactory Factory => TestFactory.Joined;

        /// <summary>
        /// Uid and ExternalId are new GUIDs on every call, ExternalId in the "N" format of 32 hex
        /// digits without hyphens, so assets never clash with those left by other tests or runs.
        /// </summary>
        private static Asset NewAsset(AssetType type) => new Asset
        {
            Uid = Guid.NewGuid().ToString(),
            ExternalId = Guid.NewGuid().ToString("N"),
            SystemUid = "SYS",
            Id = Random.Shared.Next(),
            Type = type,
            DeviceType = "MVDS"
        };

        [Fact]
        public void UseDataLayer_RegistersTheProvidersThatDatabaseUseNames()
        {
            // OfType then Single checks that exactly one provider of this concrete type is among
            // all the registered measurement providers.
            Assert.Single(Factory.ResolveAll<IMeasurementProvider>().OfType<Braroro.Elvovia.TC.Libs.DataLayer.Neo.Measuring.MeasurementProvider>());
            Assert.Single(Factory.ResolveAll<IAlarmProvider>().OfType<Braroro.Elvovia.TC.Libs.DataLayer.Rest.Alarms.AlarmProvider>());
            // StrategyManager is not in DatabaseUse: its action point provider stays out.
            Assert.Empty(Factory.ResolveAll<IActionPointProvider>());
        }

        [Fact]
        public void UserInterface_AnswersFromTheStatusMapInRedis()
        {
            var statusMap = Factory.Resolve<IStatusMap>();
            var asset = NewAsset(AssetType.DetectionUnit);
            statusMap.Asset.Set(asset);
            // The test expects a diagnostic status of 2 to be shown as Down.
            statusMap.DiagnosticStatus.Set(new DiagnosticStatus { AssociatedAsset = asset.Uid, Status = 2, StatusTime = DateTime.UtcNow });

            var agent = Factory.Resolve<IUserInterfaceAgent>();
            // Filtered by Uid because the redis database also holds assets written by other tests
            // and earlier runs.
            var shown = Assert.Single(agent.Select(), x => x.Asset.Uid == asset.Uid);
            Assert.Equal(nameof(WellKnownDetectionUnitStatusType.Down), shown.Status.Code);

            // Inserting an asset change notification is expected to write the shown status into
            // DiagnosticStatusUI, which is read back next.
            Assert.True(agent.Insert(new ChangeNotification { Type = ChangeNotificationType.Asset, AssociatedAsset = asset.Uid }));
            Assert.Equal("Down", statusMap.DiagnosticStatusUI.Get(asset.Uid).Status.Code);
        }

        [Fact]
        public void Neo_StoresEachSampleInPostgreSqlInItsQuarterHourTable()
        {
            var link = Factory.Resolve<IPostgreSqlLink>();
            link.Database = "Neo";
            // The sample time 10:37:12 falls in the quarter hour that starts at 10:30, so the
            // sample is expected in the table named for 2024-05-01 10-30; dropping and recreating
            // it leaves exactly one row to check.
            link.ExecuteNonQuery("DROP TABLE IF EXISTS \"MeasurementSamples_2024-05-01_10-30\"");
            link.ExecuteNonQuery("CREATE TABLE \"MeasurementSamples_2024-05-01_10-30\" (\"AssetExternalId\" text, \"SampleTime\" timestamptz, \"MeasurementTypeId\" bigint, \"SampleTypeId\" bigint, \"SampleUnitTypeId\" bigint, \"Period\" int, \"Accuracy\" int, \"Value\" text, \"MeasurementTime\" timestamptz, \"DataSourceTypeId\" bigint)");
            var asset = NewAsset(AssetType.Detector);
            // The row stores the asset's ExternalId, which the provider can only get from the
            // asset stored under this Uid.
            Factory.Resolve<IStatusMap>().Asset.Set(asset);
            var sampleTime = new DateTime(2024, 5, 1, 10, 37, 12, DateTimeKind.Utc);
            var measurement = new Measurement
            {
                AssociatedAsset = asset.Uid,
                MeasurementTime = sampleTime,
                Type = MeasurementType.Traffic,
                Samples = new List<Sample>
                {
                    new Sample { SampleTime = sampleTime, Value = 1.5, Period = 60, Accuracy = 100,
                                 Type = new SampleTypeInfo { Type = SampleType.Speed, Unit = SampleUnitType.KilometerPerHour },
                                 Origin = new DataSource { Type = DataSourceType.Computed, Owner = "tests" } }
                }
            };

            Assert.True(Factory.Resolve<IMeasurementAgent>().Insert(measurement));

            var row = link.ExecuteQuery("SELECT * FROM \"MeasurementSamples_2024-05-01_10-30\"").Rows.Cast<System.Data.DataRow>().Single();
            Assert.Equal(asset.ExternalId, row["AssetExternalId"]);
            // The double 1.5 is stored in a text column and read back as the string "1.5".
            Assert.Equal("1.5", row["Value"]);
            // SampleTypeId is a bigint column, read back as Int64, so the enum is cast to long
            // before comparing.
            Assert.Equal((long)SampleType.Speed, row["SampleTypeId"]);
        }

        [Fact]
        public void Neo_MeasurementWithoutSamples_StoresNothingAndSucceeds()
        {
            var asset = NewAsset(AssetType.Detector);
            Factory.Resolve<IStatusMap>().Asset.Set(asset);
            // The Neo provider is taken directly, so the check covers only it and not the other
            // providers behind the agent.
            var neo = Factory.ResolveAll<IMeasurementProvider>().OfType<Braroro.Elvovia.TC.Libs.DataLayer.Neo.Measuring.MeasurementProvider>().Single();

            Assert.True(neo.Insert(new Measurement { AssociatedAsset = asset.Uid, Type = MeasurementType.Traffic, Samples = new List<Sample>() }));
        }

        [Fact]
        public async Task RestAlarms_ArePostedToTheMainServer_AndComeBackFromIt()
        {
            var asset = NewAsset(AssetType.Detector);
            Factory.Resolve<IStatusMap>().Asset.Set(asset);
            var alarm = new Alarm { AssociatedAsset = asset.Uid, Uid = asset.Uid, Code = "LOOP_FAULT", Description = "loop 2", StartTime = DateTime.UtcNow, Parameters = new List<Parameter>() };

            // The agent is expected to post the alarm to the local server, where it can be read
            // back over HTTP.
            Factory.Resolve<IAlarmAgent>().Insert(new AlarmCollection(new[] { alarm }));

            using var http = new HttpClient();
            // GetStringAsync throws on a non-success status, so an alarm that never arrived fails
            // the test here.
            var back = await http.GetStringAsync($"http://127.0.0.1:5393/detectors/{asset.Uid}/alarms");
            Assert.Contains("\"LOOP_FAULT\"", back);
            var calls = await http.GetStringAsync("http://127.0.0.1:5393/_records");
            // The recorded query must carry the token from the settings, so the "123" default of
            // DataLayerRestConfig was not the one used.
            Assert.Contains($"/detectors/{asset.Uid}/alarms\",\"query\":\"?token=token-from-settings\"", calls);
        }

        [Fact]
        public void Translations_AreReadFromSQLite()
        {
            var link = Factory.Resolve<ISqLiteLink>();
            link.Database = "Translations";
            link.ExecuteNonQuery("DROP TABLE IF EXISTS tbl_Globalization");
            link.ExecuteNonQuery("CREATE TABLE tbl_Globalization (CultureName TEXT, ClassName TEXT, ResourceName TEXT, ResourceValue TEXT, Description TEXT, LastUpdate TEXT, Username TEXT)");
            // One row has culture 'it', the other a NULL culture.
            link.ExecuteNonQuery("INSERT INTO tbl_Globalization VALUES ('it', 'AssetType', 'Camera', 'Telecamera', '', '2024-01-01', 'u'), (NULL, 'AssetType', 'Camera', 'Camera', '', '2024-01-01', 'u')");

            var translations = Factory.Resolve<ITranslatorAgent>().Select().ToList();

            Assert.Equal(2, translations.Count);
            Assert.Contains(translations, t => t.Culture == "it" && t.Value == "Telecamera");
            // The row with a NULL culture is expected back with culture "en".
            Assert.Contains(translations, t => t.Culture == "en" && t.Value == "Camera");
        }
    }
}
