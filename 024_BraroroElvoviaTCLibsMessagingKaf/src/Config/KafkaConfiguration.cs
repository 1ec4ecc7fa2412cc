/*
 * Holds the Kafka client settings and turns one of their sections into a Confluent client config.
 * GetConfig picks the section that matches the requested config type and decrypts its stored
 * passwords with the given crypter. It fills in a consumer group id when none is set and falls
 * back to the top-level broker list. It then copies everything into a new config instance.
 */
using System;
using Confluent.Kafka;
using Braroro.Elvovia.TC.Libs.Abstractions.Config;
using Braroro.Elvovia.TC.Libs.Abstractions.Extensions;
using Braroro.Elvovia.TC.Libs.Abstractions.Util;

namespace Braroro.Elvovia.TC.Libs.Messaging.Kafka.Config
{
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

        /// <summary>
        /// Returns an empty string when no broker list is set, so KafkaClient.ToString never prints
        /// null.
        /// </summary>
        public override string ToString() => BootstrapServers ?? "";
    }

    public static class KafkaConfigurationExtensions
    {
        /// <summary>
        /// The section matching T must be set: a null section fails with a NullReferenceException
        /// on the first member read below.
        /// </summary>
        public static T GetConfig<T>(this IKafkaConfiguration source, Guid guid, ICrypter crypter) where T : ClientConfig
        {
            ClientSettings settings;
            // Matching is by simple type name. For example, GetConfig<ConsumerConfig> reads
            // source.Consumer.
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
                    // Any other ClientConfig type, including ClientConfig itself, is rejected.
                    throw new ArgumentException("Invalid type " + typeof(T).Name);
            }

            // Passwords are stored encrypted on the shared settings object and are decrypted only
            // into the returned config, so the shared settings keep their encrypted values.
            var saslPassword = !string.IsNullOrWhiteSpace(settings.SaslPassword)
                ? crypter.Decrypt(settings.SaslPassword) : null;

            var sslKeyPassword = !string.IsNullOrWhiteSpace(settings.SslKeyPassword)
                ? crypter.Decrypt(settings.SslKeyPassword) : null;

            var sslKeystorePassword = !string.IsNullOrWhiteSpace(settings.SslKeystorePassword)
                ? crypter.Decrypt(settings.SslKeystorePassword) : null;

            string groupId = null;
            // With ClientId "worker", the group id becomes "[worker-<guid>]". Each client passes
            // its own Guid, so each forms a separate consumer group unless GroupId is configured.
            if (settings is ConsumerSettings consumerSettings && consumerSettings.GroupId == null)
            {
                groupId = $"[{consumerSettings.ClientId}-{guid}]";
            }

            // This writes the fallback into the section object itself, so later calls on the same
            // section already see it set.
            if (settings.BootstrapServers == null)
            {
                settings.BootstrapServers = source.BootstrapServers;
            }

            var clientConfig = Activator.CreateInstance<T>();
            // The three passwords and the group id are assigned after this copy, so they replace
            // whatever it copied.
            clientConfig.CopyPropertyValues(settings, true);
            clientConfig.SaslPassword = saslPassword;
            clientConfig.SslKeyPassword = sslKeyPassword;
            clientConfig.SslKeystorePassword = sslKeystorePassword;
            if (groupId != null && clientConfig is ConsumerConfig consumerConfig)
            {
                consumerConfig.GroupId = groupId;
            }
            return clientConfig;
        }
    }
}
