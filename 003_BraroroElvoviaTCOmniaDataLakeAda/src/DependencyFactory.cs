/*
 * Wires the adapter's dependency container. OnInitialize binds each task's configuration interface
 * to its config class and maps the broker, checkpoint, IPC and status-map interfaces to their
 * implementations. It then registers the four hosted services that are built from those
 * registrations.
 */
using Braroro.Elvovia.Libs.DependencyInjection;
using Braroro.Elvovia.TC.Libs.Abstractions.Config;
using Braroro.Elvovia.TC.Libs.Abstractions.ServiceHosting;
using Braroro.Elvovia.TC.Libs.MemoryStorage;
using Braroro.Elvovia.TC.Libs.StatusMap;
using Braroro.Elvovia.TC.Omnia.DataLakeAdapter.Config;
using Braroro.Elvovia.TC.Omnia.DataLakeAdapter.Logic;
using Braroro.Elvovia.TC.Omnia.DataLakeAdapter.PubSub;
using Braroro.Elvovia.TC.Omnia.DataLakeAdapter.Services;
using Braroro.Elvovia.TC.Omnia.DataLakeAdapter.Tasks;
using Braroro.Italia.TC.Libs.OmniaTcp;

namespace Braroro.Elvovia.TC.Omnia.DataLakeAdapter
{
    /// <summary>
    /// Class DependencyFactory.
    /// </summary>
    internal sealed class DependencyFactory : DependencyFactoryBase<DependencyFactory>
    {
        /// <summary>
        /// Called when [initialize].
        /// </summary>
        protected override void OnInitialize()
        {
            // TaskAlignment reads this config for Enabled, ClockToSend, GeoInfoProjection and
            // TimeToSendFormat. It hands the same object to TaskBase, which reads TimerInterval
            // and OutcomingQueue from it.
            this.RegisterConfig<ITaskAlignmentConfig, TaskAlignmentConfig>();
            this.RegisterConfig<ITaskStatusConfig, TaskStatusConfig>();
            this.RegisterConfig<ITaskMeasurementConfig, TaskMeasurementConfig>();
            this.RegisterConfig<ICheckPointOfSent, CheckPointOfSent>();
            this.RegisterConfig<IServiceConfig, CommandActivationServiceConfig>();

            // The broker and IPC registrations must exist before the services are resolved, since
            // TaskAlignment and its siblings take IEvdavelBroker in their constructors.
            RegisterType<ICheckPointManager, CheckPointManager>();
            RegisterType<IEvdavelBroker, EvdavelBroker>();
            RegisterType<Italia.TC.Libs.OmniaTcp.IIPC, Italia.TC.Libs.OmniaTcp.IPC>();
            RegisterType<Libs.StatusMap.IStatusMap, Libs.StatusMap.StatusMapImplementation>();


            // Each task starts its own timer when executed, and TaskAlignment returns without
            // starting one when its config is disabled.
            this.RegisterService<TaskAlignment>();
            this.RegisterService<TaskStatus>();
            this.RegisterService<TaskMeasurement>();
            this.RegisterService<CommandActivationService>();
        }
    }
}
