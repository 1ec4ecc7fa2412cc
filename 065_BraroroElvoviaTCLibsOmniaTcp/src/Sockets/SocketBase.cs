/*
 * Common holder of an IPv4 TCP stream socket and its owning Connection. Derived classes pass in an
 * accepted socket or get a new one. BeginSend posts asynchronous sends, and their completion
 * updates the connection's counters and status.
 */
using System;
using System.Net.Sockets;
using Braroro.Elvovia.TC.Libs.Abstractions.Logging;

namespace Braroro.Elvovia.TC.Libs.OmniaTcp.Sockets
{
    public abstract class SocketBase
    {
        protected readonly Socket socket;
        protected readonly Connection connection;

        public SocketBase(Connection connection)
            : this(connection, new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp))
        {
        }

        public SocketBase(Connection connection, Socket socket)
        {
            this.connection = connection;
            this.socket = socket;
        }

        public byte[] Buffer { get; protected set; }

        public void Close()
        {
            // The socket is closed and then disposed; calling this again on the same instance
            // repeats both calls.
            socket?.Close();
            socket?.Dispose();
        }

        public IAsyncResult BeginSend(byte[] buffer, int offset, int size, SocketFlags socketFlags)
        {
            return socket.BeginSend(buffer, offset, size, socketFlags, new AsyncCallback(OnSendCallback), this);
        }

        private void OnSendCallback(IAsyncResult ar)
        {
            // Completions that arrive after a close request or socket removal leave the counters
            // and status untouched.
            if (connection.Status == ConnectionStatus.ToClose || connection.Status == ConnectionStatus.NoSocket)
                return;

            try
            {
                var send = socket.EndSend(ar);
                if (send >= 0)
                {
                    // A completed send increments MMOut[0] and WOK and puts the connection back to
                    // Ok.
                    connection.MMOut[0]++;
                    connection.WOK++;
                    connection.Status = ConnectionStatus.Ok;
                }
                else
                {
                    connection.Status = ConnectionStatus.ToClose;
                }
            }
            catch (Exception e)
            {
                // A send failure records error code 1202 on the IPC and puts the connection into
                // Error.
                connection.Ipc.Error.Code = 1202;
                connection.Status = ConnectionStatus.Error;

                Logger.Warn($"{connection} | EndSend error: {e}");
            }
        }
    }
}
