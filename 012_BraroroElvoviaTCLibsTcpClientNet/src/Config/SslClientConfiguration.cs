using Braroro.Elvovia.TC.Libs.Abstractions.Config;

namespace Braroro.Elvovia.TC.Libs.TcpClient.NetCoreServer.Config {
    /// <summary>
    /// The SSL Client configuration
    /// </summary>
    [ConfigSection("SslClient")]
    public class SslClientConfiguration : ISslClientConfiguration {
        /// <summary>
        /// The filename of the client's certificate file
        /// </summary>
        public string CertificateName { get; set; }
        /// <summary>
        /// The IP address of the server to connect to
        /// </summary>
        public string ServerIP { get; set; }
        /// <summary>
        /// The port of the server to connect to
        /// </summary>
        public int Port { get; set; }
        /// <summary>
        /// The size of underlying socket receive buffer
        /// </summary>
        public int? ReceiveBufferSize { get; set; } = null;
        /// <summary>
        /// The size of underlying socket send buffer
        /// </summary>
        public int? SendBufferSize { get; set; } = null;
    }
}
