using Braroro.Elvovia.TC.Libs.Abstractions.Config;

namespace Braroro.Elvovia.TC.Libs.TcpClient.NetCoreServer.Config {
    /// <summary>
    /// The NetCoreServer TCP Client configuration
    /// </summary>
    [ConfigSection("TcpClient")]
    public class TcpClientConfiguration : ITcpClientConfiguration {
        /// <summary>
        /// The hostname/IP address of the server
        /// </summary>
        public string Server { get; set; }
        /// <summary>
        /// The port number of the server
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
