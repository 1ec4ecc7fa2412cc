/*
 * Registers the RTMS adapter's services: the config sections, the two hosted tasks, the MySQL and
 * REST links, a shared alarm service, and SQLite repositories for missed periods and stored keys.
 * DependencyFactoryBase calls OnInitialize, where every registration takes place. Program hands
 * DependencyFactory.Instance to the service host.
 */
using Braroro.Elvovia.Libs.DataPersistence.SQLite;
using Braroro.Elvovia.Libs.DependencyInjection;
using Braroro.Elvovia.TC.Libs.Abstractions.Config;
using Braroro.Elvovia.TC.Libs.Abstractions.ServiceHosting;
using Braroro.Elvovia.TC.Omnia.RtmsAdapter.Config;
using Braroro.Elvovia.TC.Omnia.RtmsAdapter.Data.Models;
using Braroro.Elvovia.TC.Omnia.RtmsAdapter.Network;
using Braroro.Elvovia.TC.Omnia.RtmsAdapter.Rest;
using Braroro.Elvovia.TC.Omnia.RtmsAdapter.Tasks;
using Braroro.Elvovia.TC.Omnia.RtmsAdapter.WorkerService;

namespace Braroro.Elvovia.TC.Omnia.RtmsAdapter
{
    public class DependencyFactory : DependencyFactoryBase<DependencyFactory>
    {
        /// <summary>
        /// Protected, so other code cannot create an instance with new; Program reaches it through
        /// DependencyFactory.Instance.
        /// </summary>
        protected DependencyFactory() : base()
        {
        }

        protected override void OnInitialize()
        {
            //config sections
            this.RegisterConfig<ITaskMeasurementConfig, TaskMeasurementConfig>();
            this.RegisterConfig<ITaskDiagnosticConfig, TaskDiagnosticConfig>();
            this.RegisterConfig<IMySqlDataLinkConfig, MySqlDataLinkConfig>();
            this.RegisterConfig<IOmniaServerRestClientConfig, OmniaServerRestClientConfig>();

            //Tasks
            this.RegisterService<TaskMeasurement>();
            // Both tasks run as hosted services and take the config sections and types registered
            // here.
            this.RegisterService<TaskDiagnostic>();

            RegisterType<IMySqlDataLink, MySqlDataLink>();
            RegisterType<IOmniaServerRestClient, OmniaServerRestClient>();
            // One instance, so both tasks see the same raised alarms.
            RegisterTypeAsSingleton<IAlarmService, AlarmService>();

            // Missed periods and the last run, kept in SQLite (section "DataPersistence").
            this.UseDataPersistenceSQLite(db =>
            {
                // The composite key stores each period of a unit only once. The same TimeStamp for
                // two units still gives two rows.
                db.RegisterRepository<MeasureNotFoundDb>().AddKeys(x => new { x.DetectionUnitId, x.TimeStamp });
                // Keyed by Key alone, so each key holds a single value.
                db.RegisterRepository<ConfigDB>().AddKeys(x => x.Key);
            });
        }
    }
}
