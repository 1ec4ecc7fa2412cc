/*
 * Registers the Kafka configuration and client with the dependency factory and resolves a client
 * for an explicitly supplied configuration. It maps KafkaClient to both IKafkaClient and
 * IPubSubClient.
 */
using Braroro.Elvovia.Libs.DependencyInjection;
using Braroro.Elvovia.TC.Libs.PubSub;
using Braroro.Elvovia.TC.Libs.Messaging.Kafka.Config;
using Braroro.Elvovia.TC.Libs.Abstractions.Config;

namespace Braroro.Elvovia.TC.Libs.Messaging.Kafka
{
    public static class DependencyFactoryExtensions
    {
        public static IDependencyFactory UseKafka(this IDependencyFactory dependencyFactory)
        {
            dependencyFactory.RegisterConfig<IKafkaConfiguration, KafkaConfiguration>();
            dependencyFactory.RegisterType<IKafkaClient, KafkaClient>();
            dependencyFactory.RegisterType<IPubSubClient, KafkaClient>();
            return dependencyFactory;
        }

        public static IKafkaClient ResolveKafkaClient(this IDependencyResolver dependencyResolver, IKafkaConfiguration config)
        {
            // Passes config as the value for the IKafkaConfiguration dependency, so the client is
            // built with this configuration.
            return dependencyResolver.Resolve<IKafkaClient>((typeof(IKafkaConfiguration), config));
        }
    }
}
