/*
 * Contract for Kafka settings: a shared broker list plus separate admin, consumer and producer
 * sections.
 */
namespace Braroro.Elvovia.TC.Libs.Messaging.Kafka.Config
{
    public interface IKafkaConfiguration
    {
        string BootstrapServers { get; set; }

        AdminClientSettings AdminClient { get; set; }

        ConsumerSettings Consumer { get; set; }

        ProducerSettings Producer { get; set; }
    }
}
