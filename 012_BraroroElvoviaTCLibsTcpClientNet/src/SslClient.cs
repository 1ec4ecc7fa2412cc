using NetCoreServer;
using System;
using System.Net.Security;
using System.Security.Authentication;
using Braroro.Elvovia.TC.Libs.Abstractions.TcpClient;
using Braroro.Elvovia.TC.Libs.TcpClient.NetCoreServer.Config;

namespace Braroro.Elvovia.TC.Libs.TcpClient.NetCoreServer
{
    /// <summary>
    /// Wraps a NetCoreServerSslClientWrapper and re-raises each of its events with this instance as
    /// the sender, so subscribers never see the wrapper itself.
    /// </summary>
    public class SslClient : ISslClient, IDisposable
    {
        #region Private fields
        /// <summary>
        /// Client configuration.
        /// </summary>
        private readonly ISslClientConfiguration config;

        /// <summary>
        /// Wrapped NetCoreServer SSL client.
        /// </summary>
        private NetCoreServerSslClientWrapper client;
        #endregion

        #region Public events
        /// <summary>
        /// This event occurs when connection to the remote server is established.
        /// </summary>
        public event EventHandler<ConnectionEventArgs> Connected;

        /// <summary>
        /// This event occurs when disconnection from the remote server is done.
        /// </summary>
        public event EventHandler<ConnectionEventArgs> Disconnected;

        /// <summary>
        /// This event occurs when SSL handshake is done with the remote server.
        /// </summary>
        public event EventHandler<ConnectionEventArgs> Handshaked;

        /// <summary>
        /// This event occurs when a certain amount of bytes are received from the remote server.
        /// </summary>
        public event EventHandler<MessageReceivedEventArgs> MessageReceived;

        /// <summary>
        /// This event occurs when any socket error happens.
        /// </summary>
        public event EventHandler<ErrorEventArgs> SocketError;
        #endregion

        /// <summary>
        /// Initializes a new instance of the TcpClient.NetCoreServer.SslClient using the specified configuration.
        /// </summary>
        public SslClient(ISslClientConfiguration config)
        {
            this.config = config;
        }

        #region Public methods
        /// <summary>
        /// Connects to the remote server and performs SSL handshake.
        /// </summary>
        /// <returns>
        /// <see langword="true"/> if the client was successfully connected, <see langword="false"/> if the client failed to connect.
        /// </returns>
        public bool ConnectAsync()
        {
            // Uses TLS 1.2 when no protocol is given. Endpoint, certificate name and buffer sizes
            // all come from the configuration.
            return ConnectSslClient(SslProtocols.Tls12, config.ServerIP, config.Port, config.CertificateName, 
                config.ReceiveBufferSize, config.SendBufferSize);
        }

        /// <summary>
        /// Connects to the remote server with the specified SSL protocol and performs SSL handshake.
        /// </summary>
        /// <param name="protocol">
        /// SSL protocol to use during handshake.
        /// </param>
        /// <returns>
        /// <see langword="true"/> if the client was successfully connected, <see langword="false"/> if the client failed to connect.
        /// </returns>
        public bool ConnectAsync(SslProtocols protocol)
        {
            return ConnectSslClient(protocol, config.ServerIP, config.Port, config.CertificateName,
                config.ReceiveBufferSize, config.SendBufferSize);
        }

        /// <summary>
        /// Connects to the remote server with the specified SSL protocol.
        /// </summary>
        /// <param name="protocol">
        /// SSL protocol to use during handshake
        /// </param>
        /// <param name="serverIpAddress">
        /// Remote server Internet Protocol address.
        /// </param>
        /// <param name="port">
        /// Remote server port.
        /// </param>
        /// <returns>
        /// <see langword="true"/> if the client was successfully connected, <see langword="false"/> if the client failed to connect.
        /// </returns>
        public bool ConnectAsync(SslProtocols protocol, string serverIpAddress, int port)
        {
            return ConnectSslClient(protocol, serverIpAddress, port, config.CertificateName,
                config.ReceiveBufferSize, config.SendBufferSize);
        }

        /// <summary>
        /// Connects to the remote server with the specified SSL protocol.
        /// </summary>
        /// <param name="protocol">
        /// SSL protocol to use during handshake.
        /// </param>
        /// <param name="serverIpAddress">
        /// Remote server Internet Protocol address.
        /// </param>
        /// <param name="port">
        /// Remote server port.
        /// </param>
        /// <param name="certificateName">
        /// Remote server SSL certificate name.
        /// </param>
        /// <returns>
        /// <see langword="true"/> if the client was successfully connected, <see langword="false"/> if the client failed to connect.
        /// </returns>
        public bool ConnectAsync(SslProtocols protocol, string serverIpAddress, int port, string certificateName)
        {
            return ConnectSslClient(protocol, serverIpAddress, port, certificateName,
                config.ReceiveBufferSize, config.SendBufferSize);
        }

        /// <summary>
        /// Connects to the remote server with the specified SSL protocol with more detailed parameters.
        /// </summary>
        /// <param name="protocol">
        /// SSL protocol to use during handshake.
        /// </param>
        /// <param name="serverIpAddress">
        /// Remote server Internet Protocol address.
        /// </param>
        /// <param name="port">
        /// Remote server port.
        /// </param>
        /// <param name="certificateName">
        /// Remote server SSL certificate name.
        /// </param>
        /// <param name="receiveBufferSize">
        /// Client receive buffer size.
        /// </param>
        /// <param name="sendBufferSize">
        /// Client send buffer size.
        /// </param>
        /// <returns>
        /// <see langword="true"/> if the client was successfully connected, <see langword="false"/> if the client failed to connect.
        /// </returns>
        public bool ConnectAsync(
            SslProtocols protocol, string serverIpAddress, int port, string certificateName,
            int? receiveBufferSize, int? sendBufferSize)
        {
            // A null or non-positive buffer size keeps the wrapper's default, because only values
            // above zero are applied on connect.
            return ConnectSslClient(protocol, serverIpAddress, port, certificateName,
                receiveBufferSize, sendBufferSize);
        }

        /// <summary>
        /// Disconnects the client from the remote server.
        /// </summary>
        /// <returns>
        /// <see langword="true"/> if the client was successfully disconnected, <see langword="false"/> if the client
        /// failed to disconnect.
        /// </returns>
        public bool DisconnectAsync()
        {
            // Requires an earlier ConnectAsync call, since the wrapper is only assigned there.
            // This acts on the most recently created wrapper.
            return client.DisconnectAsync();
        }

        /// <summary>
        /// Sends data to the server asynchronously as an optional operation.
        /// </summary>
        /// <param name="bytes">
        /// Array of serialized bytes to send to the server.
        /// </param>
        /// <returns>
        /// <see langword="true"/> if the data was enqueued successfully, <see langword="false"/> otherwise.
        /// </returns>
        public bool SendAsync(byte[] bytes)
        {
            // Requires an earlier ConnectAsync call, since the wrapper is only assigned there.
            return client.SendAsync(bytes);
        }
        #endregion
        #region Private methods
        /// <summary>
        /// Connects to a remote server with the specified protocol.
        /// </summary>
        /// <param name="protocol">
        /// SSL protocol to use during handshake.
        /// </param>
        /// <param name="serverIP">
        /// Remote server's IP address.
        /// </param>
        /// <param name="port">
        /// Remote server's port.
        /// </param>
        /// <param name="certificateName">
        /// Remote server SSL certificate name.
        /// </param>
        /// <param name="receiveBufferSize">
        /// Client receive buffer size.
        /// </param>
        /// <param name="sendBufferSize">
        /// Client send buffer size.
        /// </param>
        /// <returns>
        /// <see langword="true"/> if the client was successfully connected, <see langword="false"/> if the client failed to connect.
        /// </returns>
        private bool ConnectSslClient(
            SslProtocols protocol, string serverIP, int port, string certificateName,
            int? receiveBufferSize, int? sendBufferSize)
        {
            // Every connect builds a fresh wrapper and replaces the field. The protocol, endpoint
            // and certificate name therefore apply only to this connection, and later calls do not
            // reuse them. The previous wrapper is released, and its disconnect is not forwarded.
            var previous = client;
            client = new NetCoreServerSslClientWrapper(serverIP, port, protocol, certificateName);
            previous?.Dispose();

            // Buffer sizes are set once the connection exists. The values are captured from this
            // call's arguments, not re-read from the configuration.
            client.Connected += (sender, e) =>
            {
                if (receiveBufferSize.HasValue && receiveBufferSize.Value > 0)
                {
                    client.OptionReceiveBufferSize = receiveBufferSize.Value;
                }

                if (sendBufferSize.HasValue && sendBufferSize.Value > 0)
                {
                    client.OptionSendBufferSize = sendBufferSize.Value;
                }

                // Raised after the buffer options are applied, so handlers already see the final
                // sizes.
                Connected?.Invoke(this, e);
            };

            client.Handshaked += (sender, e) =>
            {
                Handshaked?.Invoke(this, e);
            };

            client.Disconnected += (sender, e) =>
            {
                if (sender == client)
                    Disconnected?.Invoke(this, e);
            };

            client.SocketError += (sender, e) =>
            {
                SocketError?.Invoke(this, e);
            };

            client.MessageReceived += (sender, e) =>
            {
                MessageReceived?.Invoke(this, e);
            };

            // All handlers are attached before connecting, so events raised while the connection
            // is being set up are still forwarded.
            return client.ConnectAsync();
        }

        /// <summary>
        /// Releases the wrapped client.
        /// </summary>
        /// <param name="disposing">Indicator if we are disposing.</param>
        protected virtual void Dispose(bool disposing)
        {
            // The wrapper is null if no connect was ever attempted, and then there is nothing to
            // release.
            if (client != null)
            {
                client.Connected -= Connected;
                client.Handshaked -= Handshaked;
                client.MessageReceived -= MessageReceived;
                client.Disconnected -= Disconnected;
                client.SocketError -= SocketError;

                client.Dispose();
            }
        }

        /// <summary>
        /// Dispose resources using the connection.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            // After an explicit Dispose the finalizer is not run for this instance.
            GC.SuppressFinalize(this);
        }

        ~SslClient()
        {
            Dispose(false);
        }
        #endregion
    }
}
