/*
 * Bindable mirrors of the Confluent client, consumer and producer properties. Nearly every value
 * is nullable, so a setting that is left out stays null and can be told apart from one that was
 * set. Three password members hold encrypted text, and KafkaConfigurationExtensions.GetConfig
 * decrypts them into the final config. The shared base carries connection, security, logging and
 * socket options, and the two subclasses add consumer-only and producer-only settings.
 */
using Confluent.Kafka;
using System.Diagnostics;

namespace Braroro.Elvovia.TC.Libs.Messaging.Kafka.Config
{
    public abstract class ClientSettings
    {
        /// <summary>
        /// The process name is read when each instance is created. GetConfig also uses it to build
        /// a consumer group id when GroupId is null.
        /// </summary>
        public string ClientId { get; set; } = Process.GetCurrentProcess().ProcessName;
        public bool? LogConnectionClose { get; set; }
        public int? InternalTerminationSignal { get; set; }
        public bool? ApiVersionRequest { get; set; }
        public int? ApiVersionRequestTimeoutMs { get; set; }
        public int? ApiVersionFallbackMs { get; set; }
        public string BrokerVersionFallback { get; set; }
        public SecurityProtocol? SecurityProtocol { get; set; }
        public string SslCipherSuites { get; set; }
        public string SslCurvesList { get; set; }
        public string SslSigalgsList { get; set; }
        public string SslKeyLocation { get; set; }
        /// <summary>
        /// This and SslKeystorePassword hold encrypted text, which GetConfig decrypts only when the
        /// value is not blank.
        /// </summary>
        public string SslKeyPassword { get; set; }
        public string SslCertificateLocation { get; set; }
        public string SslCaLocation { get; set; }
        public string SslCrlLocation { get; set; }
        public string SslKeystoreLocation { get; set; }
        public string SslKeystorePassword { get; set; }
        public string SaslKerberosServiceName { get; set; }
        public string SaslKerberosPrincipal { get; set; }
        public string SaslKerberosKinitCmd { get; set; }
        public string SaslKerberosKeytab { get; set; }
        public int? SaslKerberosMinTimeBeforeRelogin { get; set; }
        public string SaslUsername { get; set; }
        public bool? LogThreadName { get; set; }
        public bool? LogQueue { get; set; }
        public int? StatisticsIntervalMs { get; set; }
        public int? ReconnectBackoffMaxMs { get; set; }
        public SaslMechanism? SaslMechanism { get; set; }
        public SslEndpointIdentificationAlgorithm? SslEndpointIdentificationAlgorithm { get; set; }
        /// <summary>
        /// Acks sits on the base class, so it is available to the admin and consumer sections as
        /// well as the producer.
        /// </summary>
        public Acks? Acks { get; set; }
        /// <summary>
        /// Left null to inherit IKafkaConfiguration.BootstrapServers. GetConfig writes that value
        /// into this property when it is null.
        /// </summary>
        public string BootstrapServers { get; set; }
        public int? MessageMaxBytes { get; set; }
        public int? MessageCopyMaxBytes { get; set; }
        public int? ReceiveMessageMaxBytes { get; set; }
        public int? MaxInFlight { get; set; }
        public int? MetadataRequestTimeoutMs { get; set; }
        public int? TopicMetadataRefreshIntervalMs { get; set; }
        public int? MetadataMaxAgeMs { get; set; }
        /// <summary>
        /// Encrypted like the other passwords. A null or whitespace value is passed on to the
        /// config as null.
        /// </summary>
        public string SaslPassword { get; set; }
        public int? TopicMetadataRefreshFastIntervalMs { get; set; }
        public string TopicBlacklist { get; set; }
        public string Debug { get; set; }
        public int? SocketTimeoutMs { get; set; }
        public int? SocketSendBufferBytes { get; set; }
        public int? SocketReceiveBufferBytes { get; set; }
        public bool? SocketKeepaliveEnable { get; set; }
        public bool? SocketNagleDisable { get; set; }
        public int? SocketMaxFails { get; set; }
        public int? BrokerAddressTtl { get; set; }
        public BrokerAddressFamily? BrokerAddressFamily { get; set; }
        public int? ReconnectBackoffMs { get; set; }
        public bool? TopicMetadataRefreshSparse { get; set; }
        public string PluginLibraryPaths { get; set; }
    }

    /// <summary>
    /// Adds nothing to the base settings. It exists so GetConfig&lt;AdminClientConfig&gt; has its
    /// own typed section.
    /// </summary>
    public class AdminClientSettings : ClientSettings { }

    /// <summary>
    /// Consumer-only settings, selected by GetConfig&lt;ConsumerConfig&gt;.
    /// </summary>
    public class ConsumerSettings : ClientSettings
    {
        public int? FetchErrorBackoffMs { get; set; }
        public int? FetchMinBytes { get; set; }
        public int? FetchMaxBytes { get; set; }
        public int? MaxPartitionFetchBytes { get; set; }
        public int? FetchWaitMaxMs { get; set; }
        public int? QueuedMaxMessagesKbytes { get; set; }
        public int? QueuedMinMessages { get; set; }
        public bool? EnableAutoOffsetStore { get; set; }
        public int? AutoCommitIntervalMs { get; set; }
        public int? MaxPollIntervalMs { get; set; }
        public bool? EnablePartitionEof { get; set; }
        public int? CoordinatorQueryIntervalMs { get; set; }
        public string GroupProtocolType { get; set; }
        public int? HeartbeatIntervalMs { get; set; }
        public int? SessionTimeoutMs { get; set; }
        public PartitionAssignmentStrategy? PartitionAssignmentStrategy { get; set; }
        /// <summary>
        /// When null, GetConfig generates a group id unique to the client instance instead of using
        /// a shared group.
        /// </summary>
        public string GroupId { get; set; }
        /// <summary>
        /// Unlike the other members, this one is not nullable, so it always carries a value: the
        /// enum's default when it is not configured.
        /// </summary>
        public AutoOffsetReset AutoOffsetReset { get; set; }
        public bool? EnableAutoCommit { get; set; }
        public bool? CheckCrcs { get; set; }
    }

    /// <summary>
    /// Producer-only settings, selected by GetConfig&lt;ProducerConfig&gt;.
    /// </summary>
    public class ProducerSettings : ClientSettings
    {
        public int? QueueBufferingBackpressureThreshold { get; set; }
        public int? RetryBackoffMs { get; set; }
        public int? MessageSendMaxRetries { get; set; }
        public int? LingerMs { get; set; }
        public int? QueueBufferingMaxKbytes { get; set; }
        public int? QueueBufferingMaxMessages { get; set; }
        public bool? EnableGaplessGuarantee { get; set; }
        public int? CompressionLevel { get; set; }
        public CompressionType? CompressionType { get; set; }
        public Partitioner? Partitioner { get; set; }
        public int? MessageTimeoutMs { get; set; }
        /// <summary>
        /// KafkaClient adds 1000 ms to this value, or to 5000 ms when it is unset, to get the flush
        /// timeout used on Close.
        /// </summary>
        public int? RequestTimeoutMs { get; set; }
        public string DeliveryReportFields { get; set; }
        public bool? EnableDeliveryReports { get; set; }
        public bool? EnableBackgroundPoll { get; set; }
        public bool? EnableIdempotence { get; set; }
        public int? BatchNumMessages { get; set; }
    }
}
