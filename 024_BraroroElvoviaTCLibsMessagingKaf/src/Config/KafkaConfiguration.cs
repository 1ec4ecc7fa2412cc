using System;
using Confluent.Kafka;
using Braroro.Elvovia.TC.Libs.Abstractions.Config;
using Braroro.Elvovia.TC.Libs.Abstractions.Extensions;
using Braroro.Elvovia.TC.Libs.Abstractions.Util;

namespace Braroro.Elvovia.TC.Libs.Messaging.Kafka.Config
{
    /// <summary>
    /// Bound from the KafkaClient configuration section.
    /// </summary>
    [ConfigSection("KafkaClient")]
    public class KafkaConfiguration : IKafkaConfiguration
    {
        /// <summary>
        ///     initial list of brokers 
        /// </summary>
        public string BootstrapServers { get; set; }

        /// <summary>
        /// https://github.com/confluentinc/confluent-kafka-dotnet/blob/master/src/Confluent.Kafka/ClientSettings.cs
        /// </summary>
        public AdminClientSettings AdminClient { get; set; }

        /// <summary>
        /// https://github.com/confluentinc/confluent-kafka-dotnet/blob/master/src/Confluent.Kafka/ConsumerSettings.cs
        /// </summary>
        public ConsumerSettings Consumer { get; set; }

        /// <summary>
        /// https://github.com/confluentinc/confluent-kafka-dotnet/blob/master/src/Confluent.Kafka/ProducerSettings.cs
        /// </summary>
        public ProducerSettings Producer { get; set; }

        public override string ToString() => BootstrapServers ?? "";
    }

    public static class KafkaConfigurationExtensions
    {
        /// <summary>
        /// Picks the settings block by the name of T; any other ClientConfig type throws
        /// ArgumentException. A missing section gives null settings and fails on the first access
        /// below.
        /// </summary>
        public static T GetConfig<T>(this IKafkaConfiguration source, Guid guid, ICrypter crypter) where T : ClientConfig
        {
            ClientSettings settings;
            switch (typeof(T).Name)
            {
                case nameof(AdminClientConfig):
                    settings = source.AdminClient;
                    break;
                case nameof(ConsumerConfig):
                    settings = source.Consumer;
                    break;
                case nameof(ProducerConfig):
                    settings = source.Producer;
                    break;
                default:
                    throw new ArgumentException("Invalid type " + typeof(T).Name);
            }

            // Passwords are stored encrypted and decrypted in place on the shared settings object,
            // so calling this twice for the same block would decrypt an already decrypted value.
            settings.SaslPassword = !string.IsNullOrWhiteSpace(settings.SaslPassword)
                ? crypter.Decrypt(settings.SaslPassword) : null;

            settings.SslKeyPassword = !string.IsNullOrWhiteSpace(settings.SslKeyPassword)
                ? crypter.Decrypt(settings.SslKeyPassword) : null;

            settings.SslKeystorePassword = !string.IsNullOrWhiteSpace(settings.SslKeystorePassword)
                ? crypter.Decrypt(settings.SslKeystorePassword) : null;

            // With no group id, each client instance gets its own group, e.g.
            // "[myservice-<guid>]", so every instance receives all messages rather than sharing
            // partitions.
            if (settings is ConsumerSettings consumerSettings && consumerSettings.GroupId == null)
            {
                consumerSettings.GroupId = $"[{consumerSettings.ClientId}-{guid}]";
            }

            // A per-client broker list overrides the top-level BootstrapServers.
            if (settings.BootstrapServers == null)
            {
                settings.BootstrapServers = source.BootstrapServers;
            }

            var clientConfig = Activator.CreateInstance<T>();
            // Copies matching properties onto the library config object; only names matching those
            // of the library config take effect.
            clientConfig.CopyPropertyValues(settings, true);
            return clientConfig;
        }
    }
}
