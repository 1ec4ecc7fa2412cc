using Braroro.Elvovia.TC.Libs.Abstractions.Config;

namespace Braroro.Elvovia.TC.Libs.TcpClient.NetCoreServer.Config {
    /// <summary>
    /// The configuration interface for the SslClient
    /// </summary>
    public interface ISslClientConfiguration {
        /// <summary>
        /// The filename of the client's certificate file
        /// </summary>
        string CertificateName { get; set; }
        /// <summary>
        /// The IP address of the server to connect to
        /// </summary>
        string ServerIP { get; set; }
        /// <summary>
        /// The port of the server to connect to
        /// </summary>
        int Port { get; set; }
        /// <summary>
        /// The size of underlying socket receive buffer
        /// </summary>
        int? ReceiveBufferSize { get; set; }
        /// <summary>
        /// The size of underlying socket send buffer
        /// </summary>
        int? SendBufferSize { get; set; }
    }
}
