using Braroro.Elvovia.TC.Libs.PubSub;

namespace Braroro.Elvovia.TC.Libs.Messaging.RabbitMq
{
    /// <summary>
    /// RabbitMQ pub/sub client that can also be connected before its first use.
    /// </summary>
    public interface IRabbitMqClient : IPubSubClient
    {
        void Connect();
    }
}
