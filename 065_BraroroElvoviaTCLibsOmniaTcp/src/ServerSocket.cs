/*
 * Runs the receive side of an accepted TCP socket. Init sets socket options and starts an
 * asynchronous receive into the shared Buffer, and each completed receive hands the byte count to
 * the connection's SplitMsg before starting the next one. The loop stops when the connection's
 * status says the socket is closing or null, when the peer sends zero bytes, or on an error, which
 * marks the connection ST_ERROR.
 */
using System;
using System.Net.Sockets;
using Braroro.Elvovia.TC.Libs.Abstractions.Logging;
using Braroro.Elvovia.TC.Libs.OmniaTcp.Sockets;

namespace Braroro.Elvovia.TC.Libs.OmniaTcp
{
    internal class ServerSocket : SocketBase
    {
        private const int DefaultBufferSize = 2048;

        private readonly int bufferSize = DefaultBufferSize;

        public ServerSocket(Connection connection, Socket socket, int bufferSize = DefaultBufferSize) : base(connection, socket)
        {
            // The buffer is never smaller than 2048 bytes: asking for 1024 still gives 2048,
            // asking for 4096 gives 4096.
            this.bufferSize = Math.Max(this.bufferSize, bufferSize);
            this.Buffer = new byte[this.bufferSize];
        }

        public void Init()
        {
            // A failed option aborts Init with the ArgumentException built by TrySetSocketOption,
            // so no receive is started.
            if (!socket.TrySetSocketOption(SocketOptionLevel.Socket, SocketOptionName.DontLinger, 1, out var error))
            {
                throw error;
            }

            if (!socket.TrySetSocketOption(SocketOptionLevel.Socket, SocketOptionName.KeepAlive, 1, out error))
            {
                throw error;
            }

            if (connection.Ipc.NoDelay && !socket.TrySetSocketOption(SocketOptionLevel.Tcp, SocketOptionName.Debug, 1, out error))
            {
                throw error;
            }

            socket.BeginReceive(Buffer, 0, bufferSize, SocketFlags.None, new AsyncCallback(Receive), this);
        }

        private void Receive(IAsyncResult ar)
        {
            // Returning here ends the receive chain, since nothing else re-arms BeginReceive.
            if (socket == null || connection.Status == TcpLinkStatus.ST_MUST_CLOSE_SOCKET || connection.Status == TcpLinkStatus.ST_NULL_SOCKET)
            {
                return;
            }

            var bytesRead = 0;
            try
            {
                bytesRead = socket.EndReceive(ar);
                // Zero bytes from EndReceive means the peer closed the stream; no new receive is
                // started.
                if (bytesRead <= 0)
                {
                    connection.Status = TcpLinkStatus.ST_ERROR;
                    return;
                }

                // The same Buffer is passed to the next BeginReceive, so the received bytes must
                // be handled before re-arming or they would be overwritten.
                connection.SplitMsg(bytesRead);
                try
                {
                    if (socket.Connected)
                    {
                        socket.BeginReceive(Buffer, 0, bufferSize, SocketFlags.None, new AsyncCallback(Receive), this);
                    }
                }
                catch (Exception e)
                {
                    // A failure to re-arm is only logged; the connection status is left as it was.
                    Logger.Error($"{connection} | ServerSocket::BeginReceive {e.Message}", e);
                }
            }
            catch (Exception e)
            {
                Logger.Error($"{connection} | ServerSocket error: {e.Message}", e);
                connection.Status = TcpLinkStatus.ST_ERROR;
            }
        }
    }
}
