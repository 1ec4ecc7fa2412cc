using Braroro.Elvovia.TC.Libs.Abstractions.Config;

namespace Braroro.Elvovia.TC.Libs.TcpClient.NetCoreServer.Config {
    /// <summary>
    /// The configuration interface for the NetCoreServer TCP Client
    /// </summary>
    public interface ITcpClientConfiguration {
        /// <summary>
        /// The hostname/IP address of the server
        /// </summary>
        string Server { get; set; } 
        /// <summary>
        /// The port number of the server
        /// </summary>
        int Port { get; set; }
        /// <summary>
        /// The receive buffer size
        /// </summary>
        int? ReceiveBufferSize { get; set; }
        /// <summary>
        /// The send buffer size
        /// </summary>
        int? SendBufferSize { get; set; }
    }
}
