/*
 * Exposes the queue settings list and a lookup by queue name.
 */
namespace Braroro.Elvovia.TC.Libs.Messaging.RabbitMq.Config
{
    public interface IRabbitMqConfiguration
    {
        QuoteConfiguration[] Queues { get; }
        QuoteConfiguration GetQueueConfiguration(string quote);

    }
}
