/*
 * Outgoing TCP connection driven by polling. Bind sets socket options and binds to the process
 * address on a port taken from the IPC. Check moves connection.Status out of Created, Connecting
 * and Failed using the connection timer. The asynchronous Connect and OnReceiveCallback callbacks
 * mark the connection Ok, Failed or Error and pass each received byte count to
 * connection.SplitMsg. One Buffer is reused for every read.
 */
using System;
using System.Net;
using System.Net.Sockets;
using System.Runtime.InteropServices;
using Braroro.Elvovia.TC.Libs.Abstractions.Logging;
using Braroro.Elvovia.TC.Libs.OmniaTcp.Utils;

namespace Braroro.Elvovia.TC.Libs.OmniaTcp.Sockets
{
    internal class ClientSocket : SocketBase
    {
        private readonly int bufferSize = 2048;

        public ClientSocket(Connection connection, int bufferSize = 2048)
            : base(connection)
        {
            // The buffer is never smaller than 2048 bytes: a request of 1024 still gets 2048, and
            // one of 4096 gets 4096.
            this.bufferSize = Math.Max(this.bufferSize, bufferSize);
            Buffer = new byte[this.bufferSize];
        }

        public int Port { get; private set; }

        public void Bind()
        {
            // Each option failure is rethrown, so Bind stops before it takes a port from the IPC.
            if (!socket.TrySetSocketOption(SocketOptionLevel.Socket, SocketOptionName.IpTimeToLive, 1, out Exception e))
            {
                throw e;
            }

            // DontLinger is set only when running on Windows.
            if (RuntimeInformation.IsOSPlatform(OSPlatform.Windows) && !socket.TrySetSocketOption(SocketOptionLevel.Socket, SocketOptionName.DontLinger, 1, out e))
            {
                throw e;
            }

            if (!socket.TrySetSocketOption(SocketOptionLevel.Socket, SocketOptionName.KeepAlive, 1, out e))
            {
                throw e;
            }

            if (connection.Ipc.NoDelay)
            {
                if (!socket.TrySetSocketOption(SocketOptionLevel.Tcp, SocketOptionName.Debug, 1, out e))
                {
                    throw e;
                }
            }

            // The local port is drawn from the IPC port pool; IIPC.ReleasePort is the matching
            // call to give it back.
            Port = connection.Ipc.NextPort();
            socket.Bind(new IPEndPoint(connection.Ipc.Process.IPAddress, Port));
        }

        public void Check()
        {
            // Meant to be polled repeatedly; any status other than Created, Connecting or Failed
            // is left unchanged.
            switch (connection.Status)
            {
                case ConnectionStatus.Created:
                    // The timer is rearmed with 10 before the asynchronous connect starts, so a
                    // connect that never completes is moved to Error by the Connecting branch.
                    connection.RiarmaTimer(10);
                    connection.Status = ConnectionStatus.Connecting;
                    connection.EndPoint = new IPEndPoint(connection.IpAddress, connection.Port);
                    socket.BeginConnect(connection.EndPoint, new AsyncCallback(Connect), socket);
                    break;

                case ConnectionStatus.Connecting:
                    if (connection.TOScaduto())
                    {
                        connection.Status = ConnectionStatus.Error;
                        connection.RiarmaTimer(10);
                    }

                    break;

                // Failed is set when a read returns zero bytes; once the timer expires it becomes
                // Error and the timer is rearmed with 5.
                case ConnectionStatus.Failed:
                    if (connection.TOScaduto())
                    {
                        connection.Status = ConnectionStatus.Error;
                        connection.RiarmaTimer(5);
                    }

                    break;
            }
        }

        private void Connect(IAsyncResult ar)
        {
            // A close request made while connecting takes precedence, and the callback does
            // nothing.
            if (connection.Status == ConnectionStatus.ToClose)
                return;

            var s = (Socket)ar.AsyncState;
            if (!s.Connected)
            {
                return;
            }

            try
            {
                s.EndConnect(ar);
                // ContaUP counts how many times this connection has come up.
                connection.ContaUP++;
                connection.Status = ConnectionStatus.Ok;

                Logger.Info($"{connection} | Connect: {connection.StatusString()}");
            }
            catch (Exception e)
            {
                // Error code 1010 is recorded on the shared IPC error object.
                connection.Ipc.Error.Code = 1010;

                Logger.Error($"{connection} | Connect failed: {e.Message}", e);

                connection.Status = ConnectionStatus.Error;
            }

            try
            {
                // The first receive is posted whatever the EndConnect outcome; an exception from
                // it is only logged.
                socket?.BeginReceive(Buffer, 0, bufferSize, 0, new AsyncCallback(OnReceiveCallback), socket);
            }
            catch (Exception e)
            {
                Logger.Error($"{connection} | BeginReceive {e.Message}", e);
            }

            connection.RiarmaTimer(5);
        }

        private void OnReceiveCallback(IAsyncResult ar)
        {
            // Completions that arrive after a close request or after the socket is removed are
            // dropped without calling EndReceive.
            if (socket == null
                || connection.Status == ConnectionStatus.ToClose
                || connection.Status == ConnectionStatus.NoSocket)
            {
                return;
            }

            var read = 0;
            try
            {
                read = socket.EndReceive(ar);
                // Zero bytes means the peer closed the stream; the Failed status lets Check turn
                // it into Error once the timer expires.
                if (read <= 0)
                {
                    connection.Status = ConnectionStatus.Failed;
                    return;
                }

                // Only the count is passed and the data stays in Buffer, so SplitMsg runs before
                // the next receive can overwrite it.
                connection.SplitMsg(read);
                try
                {
                    // The next receive is posted only while the socket is still connected; a
                    // failure here is logged and leaves the status unchanged.
                    if (socket.Connected)
                    {
                        socket.BeginReceive(Buffer, 0, bufferSize, SocketFlags.None, new AsyncCallback(OnReceiveCallback), this);
                    }
                }
                catch (Exception e)
                {
                    Logger.Warn($"{connection} | OnReceive: " + e.Message, e);
                }
            }
            catch (Exception e)
            {
                // Exceptions from EndReceive or SplitMsg put the connection into Error.
                Logger.Error($"{connection} | {e.Message}", e);
                connection.Status = ConnectionStatus.Error;
            }
        }
    }
}
