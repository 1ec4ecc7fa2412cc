/*
 * Wires this service's configuration, RabbitMQ messaging, SREM and SSEM brokers, repositories and
 * processor into the container. It then registers the SREM subscriber and the tester task as
 * hosted services, which Program starts through this factory's shared instance.
 */
using Braroro.Elvovia.Libs.DependencyInjection;
using Braroro.Elvovia.TC.Libs.Abstractions.Config;
using Braroro.Elvovia.TC.Libs.Abstractions.ServiceHosting;
using Braroro.Elvovia.TC.Libs.Messaging.RabbitMq;
using Braroro.Elvovia.TC.Libs.PubSub.Config;
using Braroro.Elvovia.TC.Omnia.SremManager.Config;
using Braroro.Elvovia.TC.Omnia.SremManager.PubSub;

namespace Braroro.Elvovia.TC.Omnia.SremManager
{
    public sealed class DependencyFactory : DependencyFactoryBase<DependencyFactory>
    {
        protected override void OnInitialize()
        {
            this.RegisterConfig<ISremManagerConfig, SremManagerConfig>();
            this.RegisterConfig<ITesterTaskConfig, TesterTaskConfig>();
            this.UseRabbitMq();
            this.RegisterConfig<IPubSubConfig, PubSubConfig>();
            this.RegisterTypeAsSingleton<ISremMessageBroker, SremMessageBroker>();
            this.RegisterTypeAsSingleton<ISsemMessageBroker, SsemMessageBroker>();


            // As a singleton, the repository reads the mapem folder once, when it is first built,
            // so files added later are not seen by that instance.
            this.RegisterTypeAsSingleton<IMapemRepository, FileSystemMapemRepository>();
            this.RegisterType<ISremProcessor, SremProcessor>();
            this.RegisterType<ILineRepository, DapperUtopiaLineRepository>();
            this.RegisterType<ILinkRepository, DapperUtopiaLinkRepository>();
            this.RegisterService<SremSubscriber>();
            this.RegisterService<TesterTask>();
        }
    }
}
