/*
 * Marker interface for the Kafka client; it adds no members to IPubSubClient.
 */
using Braroro.Elvovia.TC.Libs.PubSub;

namespace Braroro.Elvovia.TC.Libs.Messaging.Kafka
{
    public interface IKafkaClient : IPubSubClient
    {
    }
}
