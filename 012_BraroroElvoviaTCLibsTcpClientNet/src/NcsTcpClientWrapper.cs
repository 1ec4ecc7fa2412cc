/*
 * Turns the NetCoreServer TCP client's callback hooks into .NET events. Each override builds the
 * matching event-args object and raises one event, so owning code only subscribes and never
 * subclasses. Handlers should be attached before connecting, because a callback that fires with no
 * subscribers is dropped.
 */
using System;
using System.Net.Sockets;
using Braroro.Elvovia.TC.Libs.Abstractions.TcpClient;

namespace Braroro.Elvovia.TC.Libs.TcpClient.NetCoreServer {
    internal class NcsTcpClientWrapper : global::NetCoreServer.TcpClient {
        #region events

        public event EventHandler<ConnectionEventArgs> Connected;
        public event EventHandler<ConnectionEventArgs> Disconnected;
        public event EventHandler<MessageSentEventArgs> MessageSent;
        public event EventHandler<MessageReceivedEventArgs> MessageReceived;
        public event EventHandler<ErrorEventArgs> SocketError;

        #endregion

        #region constructors

        public NcsTcpClientWrapper(string server, int port) : base(server, port) { }

        #endregion

        #region overrides

        protected override void OnConnected() {
            // The base client's Id is sent as a string so handlers can tell connections apart.
            // Disconnected uses the same Id, which lets handlers pair the two events.
            Connected?.Invoke(this, new ConnectionEventArgs(Id.ToString()));
        }

        protected override void OnDisconnected() {
            Disconnected?.Invoke(this, new ConnectionEventArgs(Id.ToString()));
        }

        protected override void OnError(SocketError error) {
            SocketError?.Invoke(this, new ErrorEventArgs(error));
        }

        protected override void OnReceived(byte[] buffer, long offset, long size) {
            // The buffer is handed on with its offset and size, so handlers should read only size
            // bytes starting at offset.
            MessageReceived?.Invoke(this, new MessageReceivedEventArgs(buffer, offset, size));
        }

        protected override void OnSent(long sent, long pending) {
            MessageSent?.Invoke(this, new MessageSentEventArgs(sent, pending));
        }

        #endregion
    }
}
