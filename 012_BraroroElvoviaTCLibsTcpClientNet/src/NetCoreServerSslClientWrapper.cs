/*
 * Turns the NetCoreServer TLS client's connect, disconnect, handshake, error and receive callbacks
 * into .NET events that use the library's event-args types. Connected reports the TCP link, and
 * Handshaked marks the end of the TLS negotiation that follows it.
 */
using System;
using System.Net.Security;
using System.Net.Sockets;
using System.Security.Authentication;
using System.Security.Cryptography.X509Certificates;
using NetCoreServer;
using Braroro.Elvovia.TC.Libs.Abstractions.TcpClient;
using Braroro.Elvovia.TC.Libs.Abstractions.Util;

namespace Braroro.Elvovia.TC.Libs.TcpClient.NetCoreServer {
    internal class NetCoreServerSslClientWrapper : global::NetCoreServer.SslClient {

        #region events

        public event EventHandler<ConnectionEventArgs> Connected;
        public event EventHandler<ConnectionEventArgs> Disconnected;
        public event EventHandler<MessageReceivedEventArgs> MessageReceived;
        public event EventHandler<ConnectionEventArgs> Handshaked;
        public event EventHandler<Abstractions.TcpClient.ErrorEventArgs> SocketError;

        #endregion

        #region constructors

        /// <summary>
        /// The certificate is loaded from the file named by certificateName while the constructor
        /// runs, so an unreadable or missing file throws here, before any connection is tried. That
        /// certificate and the chosen protocols form the SslContext for the session.
        /// </summary>
        public NetCoreServerSslClientWrapper(string serverIP, int port, SslProtocols sslProtocol, string certificateName) 
            : base(new global::NetCoreServer.SslContext(sslProtocol, new X509Certificate2(certificateName)), serverIP, port) { }

        #endregion

        #region overrides
        protected override void OnConnected() {
            Connected?.Invoke(this, new ConnectionEventArgs(Id.ToString()));
        }

        protected override void OnDisconnected() {
            Disconnected?.Invoke(this, new ConnectionEventArgs(Id.ToString()));
        }

        protected override void OnError(SocketError error) {
            // The name is fully qualified so that the library's own ErrorEventArgs is the one
            // used.
            SocketError?.Invoke(this, new Abstractions.TcpClient.ErrorEventArgs(error));
        }

        protected override void OnHandshaked() {
            // Handshaked carries the same Id as Connected, so handlers can match the handshake to
            // its connection.
            Handshaked?.Invoke(this, new ConnectionEventArgs(Id.ToString()));
        }

        protected override void OnReceived(byte[] buffer, long offset, long size) {
            // As with the plain TCP client, handlers should read only size bytes starting at
            // offset in the buffer.
            MessageReceived?.Invoke(this, new MessageReceivedEventArgs(buffer, offset, size));
        }
        #endregion
    }
}
