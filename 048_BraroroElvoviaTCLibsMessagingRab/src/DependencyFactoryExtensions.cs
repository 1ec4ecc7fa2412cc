/*
 * Registers the RabbitMQ configuration and client with the dependency container, and resolves a
 * client for a given configuration.
 */
using Braroro.Elvovia.Libs.DependencyInjection;
using Braroro.Elvovia.TC.Libs.Abstractions.Config;
using Braroro.Elvovia.TC.Libs.Messaging.RabbitMq.Config;
using Braroro.Elvovia.TC.Libs.PubSub;

namespace Braroro.Elvovia.TC.Libs.Messaging.RabbitMq
{
    public static class DependencyFactoryExtensions
    {
        public static IDependencyFactory UseRabbitMq(this IDependencyFactory dependencyFactory)
        {
            dependencyFactory.RegisterConfig<IRabbitMqConfiguration, RabbitMqConfiguration>();
            dependencyFactory.RegisterType<IRabbitMqClient, RabbitMqClient>();
            // The same RabbitMqClient type also serves the IPubSubClient interface.
            dependencyFactory.RegisterType<IPubSubClient, RabbitMqClient>();
            return dependencyFactory;
        }

        public static IRabbitMqClient ResolveRabbitMqClient(this IDependencyResolver dependencyResolver, IRabbitMqConfiguration config)
        {
            // The config is passed paired with the IRabbitMqConfiguration type as a resolve
            // argument, so it can fill the client's constructor parameter.
            return dependencyResolver.Resolve<IRabbitMqClient>((typeof(IRabbitMqConfiguration), (object)config));
        }
    }
}
