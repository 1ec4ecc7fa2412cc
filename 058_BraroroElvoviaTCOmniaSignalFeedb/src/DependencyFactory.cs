/*
 * Wires the service's dependencies: chassis defaults, the TaskEvent hosted service, the message
 * receiver, both config sections and the broker. TaskEvent and TesterTask receive the broker
 * through their constructors.
 */
namespace Braroro.Elvovia.TC.Omnia.SignalFeedbackExporter
{
    using Braroro.Elvovia.Libs.DependencyInjection;
    using Braroro.Elvovia.TC.Libs.Abstractions.Config;
    using Braroro.Elvovia.TC.Libs.Abstractions.ServiceHosting;
    using Braroro.Elvovia.TC.Libs.MicroserviceChassis;
    using Braroro.Elvovia.TC.Libs.PubSub.Config;
    using Braroro.Elvovia.TC.Omnia.SignalFeedbackExporter.Config;
    using Braroro.Elvovia.TC.Omnia.SignalFeedbackExporter.Publisher;

    /// <summary>
    /// Dependency factory.
    /// </summary>
    public class DependencyFactory : DependencyFactoryBase<DependencyFactory>
    {
    /// <inheritdoc/>
        protected override void OnInitialize()
        {
            this.UseMicroserviceDefaults();
            this.RegisterService<TaskEvent>();
            this.RegisterType<IMessageReceiver, MessageReceiver>();
            this.RegisterConfig<IServiceConfig, ServiceConfig>();
            this.RegisterConfig<IPubSubConfig, PubSubConfig>();
            // Registered as a singleton, so every resolution returns one shared broker built over
            // the registered IPubSubConfig.
            this.RegisterTypeAsSingleton<ISignalGroupFeedbackExportDtoBroker, SignalGroupFeedbackExportDtoBroker>();
        }
    }
}
