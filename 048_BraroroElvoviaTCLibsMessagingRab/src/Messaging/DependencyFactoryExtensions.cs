/*
 * Picks the message transport from configuration and registers a broker over it, with all of the
 * work wrapped in one initialize action on the dependency factory.
 */
using Braroro.Elvovia.Libs.DependencyInjection;
using Braroro.Elvovia.TC.Libs.Messaging.Kafka;
using Braroro.Elvovia.TC.Libs.Messaging.Mqtt;
using Braroro.Elvovia.TC.Libs.Messaging.RabbitMq;
using Braroro.Elvovia.TC.Libs.PubSub;
using Braroro.Elvovia.TC.Libs.PubSub.Config;
using System;

namespace Braroro.Elvovia.TC.Libs.Messaging
{
    public static class DependencyFactoryExtensions
    {
        /// <summary>
        /// Registers <see cref="IMessageBroker"/> over the transport named by BrokerType in the
        /// "MessageBroker" section (RabbitMq, Mqtt or Kafka), once the config can be resolved; with no
        /// BrokerType nothing is registered. Singleton shares one broker.
        /// </summary>
        public static IDependencyFactory UseMessageBroker(this IDependencyFactory dependencyFactory)
        {
            // This call itself resolves and registers nothing; IPubSubConfig is resolved only when
            // the lambda runs.
            dependencyFactory.AddInitializeAction(() =>
            {
                var config = dependencyFactory.Resolve<IPubSubConfig>();
                // A missing or disabled config leaves IMessageBroker unregistered.
                if (config == null || !config.IsEnabled)
                    return;

                // Trimming and lower-casing make, e.g., " RabbitMQ " match "rabbitmq".
                switch (config.BrokerType.Trim().ToLowerInvariant())
                {
                    case "rabbitmq":
                        dependencyFactory.UseRabbitMq();
                        break;
                    case "mqtt":
                        dependencyFactory.UseMqtt();
                        break;
                    case "kafka":
                        dependencyFactory.UseKafka();
                        break;
                    default:
                        // Any other value throws when the lambda runs, and no broker is
                        // registered.
                        throw new ArgumentException($"Unknown message broker type {config.BrokerType}", nameof(config.BrokerType));
                }

                // Singleton chooses RegisterTypeAsSingleton over RegisterType for
                // PubSubObjectBroker.
                if (config.Singleton)
                    dependencyFactory.RegisterTypeAsSingleton<IMessageBroker, PubSubObjectBroker>();
                else
                    dependencyFactory.RegisterType<IMessageBroker, PubSubObjectBroker>();
            });

            // Returns the same factory so that calls can be chained.
            return dependencyFactory;
        }
    }
}
