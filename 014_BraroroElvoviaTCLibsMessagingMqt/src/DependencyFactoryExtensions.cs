/*
 * Registers the MQTT configuration and client with the dependency container and resolves a client
 * for a given configuration.
 */
using Braroro.Elvovia.Libs.DependencyInjection;
using Braroro.Elvovia.TC.Libs.Abstractions.Config;
using Braroro.Elvovia.TC.Libs.Messaging.Mqtt.Config;
using Braroro.Elvovia.TC.Libs.PubSub;

namespace Braroro.Elvovia.TC.Libs.Messaging.Mqtt;

public static class DependencyFactoryExtensions
{
    public static IDependencyFactory UseMqtt(this IDependencyFactory dependencyFactory)
    {
        dependencyFactory.RegisterConfig<IMqttConfiguration, MqttConfiguration>();
        dependencyFactory.RegisterType<IMqttClient, MqttClient>();
        // The same client class is also registered as the generic publish/subscribe client.
        dependencyFactory.RegisterType<IPubSubClient, MqttClient>();

        return dependencyFactory;
    }

    public static IMqttClient ResolveMqttClient(this IDependencyResolver dependencyResolver, IMqttConfiguration config)
    {
        // Passes the configuration, paired with its interface type, to the resolver.
        return dependencyResolver.Resolve<IMqttClient>((typeof(IMqttConfiguration), config));
    }
}
