// Stand-in for NetCoreServer.TcpClient (NetCoreServer package, not served): connects
// asynchronously, reads in a loop and reports through the On* virtuals.
using System;
using System.IO;
using System.Net.Sockets;
using System.Threading;
using System.Threading.Tasks;

namespace NetCoreServer
{
    public class TcpClient : IDisposable
    {
        private readonly object sync = new object();
        private Socket socket;
        private Stream stream;
        private bool connecting;

        public TcpClient(string address, int port)
        {
            Address = address;
            Port = port;
        }

        public Guid Id { get; } = Guid.NewGuid();
        public string Address { get; }
        public int Port { get; }
        public bool IsConnected { get; private set; }
        public bool OptionKeepAlive { get; set; }
        /// <summary>
        /// Reads and writes the buffer size of the current socket, so before ConnectAsync the
        /// getter gives 0 and there is no socket to set; NetCoreServer keeps the option and applies
        /// it when it connects.
        /// </summary>
        public int OptionReceiveBufferSize { get => socket?.ReceiveBufferSize ?? 0; set => socket.ReceiveBufferSize = value; }
        public int OptionSendBufferSize { get => socket?.SendBufferSize ?? 0; set => socket.SendBufferSize = value; }

        /// <summary>Starts connecting; the outcome comes through OnConnected or OnDisconnected.</summary>
        public virtual bool ConnectAsync()
        {
            var current = new Socket(SocketType.Stream, ProtocolType.Tcp) { NoDelay = true };
            current.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.KeepAlive, OptionKeepAlive);
            lock (sync)
            {
                if (IsConnected || connecting)
                {
                    current.Dispose();
                    return false;
                }
                connecting = true;
                socket = current;
            }
            _ = Task.Run(() => ConnectAndReceive(current));
            return true;
        }

        public virtual bool Disconnect() => Disconnect(socket);

        public virtual bool DisconnectAsync() => Disconnect();

        public virtual long Send(byte[] buffer)
        {
            var target = stream;
            if (!IsConnected || target == null)
                return 0;
            try
            {
                lock (target)
                    target.Write(buffer, 0, buffer.Length);
            }
            catch (Exception e)
            {
                SendError(e);
                Disconnect();
                return 0;
            }
            // Pending is always 0 here because the bytes were written at once; NetCoreServer
            // reports the bytes still waiting in its send buffer.
            OnSent(buffer.Length, 0);
            return buffer.Length;
        }

        /// <summary>
        /// Writes synchronously through Send and reports whether the whole buffer went out, whereas
        /// NetCoreServer queues the bytes and sends them in the background.
        /// </summary>
        public virtual bool SendAsync(byte[] buffer) => Send(buffer) == buffer.Length;

        /// <summary>Wraps the connected socket's stream; the TLS client adds its handshake here.</summary>
        protected virtual Task<Stream> CreateStreamAsync(NetworkStream networkStream) => Task.FromResult<Stream>(networkStream);

        private async Task ConnectAndReceive(Socket current)
        {
            try
            {
                await current.ConnectAsync(Address, Port);
            }
            catch (Exception e)
            {
                current.Dispose();
                lock (sync)
                    connecting = false;
                SendError(e);
                OnDisconnected();
                return;
            }
            var networkStream = new NetworkStream(current, true);
            lock (sync)
            {
                connecting = false;
                IsConnected = true;
                // A plain client can send from OnConnected on; the TLS client once its handshake is done.
                if (!(this is SslClient))
                    stream = networkStream;
            }
            OnConnected();
            var buffer = new byte[8192];
            try
            {
                var currentStream = await CreateStreamAsync(networkStream);
                stream = currentStream;
                // As NetCoreServer does, the handshake is reported once the client can send on it.
                if (currentStream is System.Net.Security.SslStream)
                    OnHandshaked();
                int read;
                while ((read = await currentStream.ReadAsync(buffer, 0, buffer.Length)) > 0)
                    OnReceived(buffer, 0, read);
            }
            catch (Exception e) when (socket == current && IsConnected)
            {
                SendError(e);
            }
            catch (Exception) { }
            Disconnect(current);
        }

        /// <summary>Closes the given connection if it is still the current one.</summary>
        private bool Disconnect(Socket current)
        {
            lock (sync)
            {
                if (!IsConnected || current != socket)
                    return false;
                IsConnected = false;
            }
            try { current.Shutdown(SocketShutdown.Both); } catch (SocketException) { }
            stream?.Dispose();
            stream = null;
            current.Dispose();
            OnDisconnected();
            return true;
        }

        /// <summary>Like NetCoreServer, plain disconnect errors are not reported through OnError.</summary>
        private void SendError(Exception e)
        {
            var error = (e as SocketException ?? e.InnerException as SocketException)?.SocketErrorCode ?? SocketError.SocketError;
            if (error is SocketError.ConnectionAborted or SocketError.ConnectionRefused or SocketError.ConnectionReset
                or SocketError.OperationAborted or SocketError.Shutdown)
                return;
            OnError(error);
        }

        protected virtual void OnConnected() { }
        protected virtual void OnHandshaked() { }
        protected virtual void OnDisconnected() { }
        protected virtual void OnReceived(byte[] buffer, long offset, long size) { }
        protected virtual void OnSent(long sent, long pending) { }
        protected virtual void OnError(SocketError error) { }

        public void Dispose()
        {
            Disconnect();
            GC.SuppressFinalize(this);
        }
    }
}
