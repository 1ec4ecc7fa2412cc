/*
 * Binds the RabbitMqClient configuration section to broker connection settings and a queue list,
 * and picks per-queue declaration settings with a fallback to an entry named default.
 */
using Braroro.Elvovia.TC.Libs.Abstractions.Config;
using System.Linq;

namespace Braroro.Elvovia.TC.Libs.Messaging.RabbitMq.Config
{
    [ConfigSection("RabbitMqClient")]
    public class RabbitMqConfiguration : IRabbitMqConfiguration
    {
        #region Configuration Properties

        /// <summary>
        /// Nullable settings stay null unless a value is set; only HostName and Port start with
        /// values, so ToString gives localhost:5672 by default.
        /// </summary>
        public int? RequestedConnectionTimeout { get; set; }
        public int? SocketReadTimeout { get; set; }
        public int? SocketWriteTimeout { get; set; }
        public bool? TopologyRecoveryEnabled { get; set; }
        public ushort? RequestedChannelMax { get; set; }
        public string Password { get; set; }
        public uint? RequestedFrameMax { get; set; }
        public string HostName { get; set; } = "localhost";
        public ushort? RequestedHeartbeat { get; set; }
        public bool? UseBackgroundThreadsForIO { get; set; }
        public string UserName { get; set; }
        public bool? DispatchConsumersAsync { get; set; }
        public int? HandshakeContinuationTimeout { get; set; }
        public int? ContinuationTimeout { get; set; }
        public string VirtualHost { get; set; }
        public int? Port { get; set; } = 5672;
        public int? NetworkRecoveryInterval { get; set; }
        public bool? AutomaticRecoveryEnabled { get; set; }

        public QuoteConfiguration[] Queues { get; set; }
        public SslConfig Ssl { get; set; }
        #endregion

        #region configuration methods
        /// <summary>
        /// Tries an exact Queue match, then an entry named default, then a new QuoteConfiguration
        /// with false flags and null Arguments; e.g. with entries orders and default, a lookup for
        /// events gets the default entry, and null Queues gets the new one.
        /// </summary>
        public QuoteConfiguration GetQueueConfiguration(string quote) => Queues?.FirstOrDefault(e => e.Queue == quote) ?? Queues?.FirstOrDefault(e => e.Queue == "default") ?? new QuoteConfiguration();
        #endregion

        public override string ToString() => $"{this.HostName}:{this.Port}";
    }
}
