/*
 * Accepting side of server connections. Bind listens with a backlog of 100 and posts an
 * asynchronous accept that re-posts itself after each accepted socket. Each accepted peer is
 * matched by address and port against the IPC's TCP server connections. On a single match a
 * ServerSocket is built on the accepted socket and installed on that connection; otherwise the
 * peer is closed.
 */
using System;
using System.Net;
using System.Net.Sockets;
using Braroro.Elvovia.TC.Libs.Abstractions.Logging;

namespace Braroro.Elvovia.TC.Libs.OmniaTcp.Sockets
{
    internal class ListeningSocket : SocketBase
    {
        public ListeningSocket(Connection connection)
            : base(connection)
        {
            if (connection.Ipc.NoDelay)
            {
                socket.NoDelay = true;
            }
        }

        public void Bind(IPEndPoint endPoint)
        {
            socket.Bind(endPoint);
            socket.Listen(100);
            socket.BeginAccept(new AsyncCallback(Accept), socket);
        }

        public void Check()
        {
            // Check only moves Created to Listening; it does not react to any other status.
            if (connection.Status == ConnectionStatus.Created)
            {
                connection.Status = ConnectionStatus.Listening;
            }
        }

        private void Accept(IAsyncResult ar)
        {
            Socket s = null;
            try
            {
                s = ((Socket)ar.AsyncState).EndAccept(ar);
                // The next accept is posted before this peer is handled, so further peers can be
                // accepted meanwhile.
                socket?.BeginAccept(new AsyncCallback(Accept), socket);
            }
            catch (Exception e)
            {
                // After an exception here no accept is left pending, so the listener stops
                // accepting until it is rebuilt.
                Logger.Error($"{connection} | Listening socket error: {e.Message}", e);
                connection.Status = ConnectionStatus.Error;
                return;
            }

            var endPoint = (IPEndPoint)s.RemoteEndPoint;

            var connessione = CercoConnessioneDaIpPorta(endPoint.Address.ToString(), endPoint.Port);
            if (connessione != null)
            {
                try
                {
                    connessione.ClearInfo();

                    var server_socket = new ServerSocket(connessione, s, 2048);
                    server_socket.Init();

                    // The matched connection, not this listening one, receives the new
                    // ServerSocket and is marked Ok.
                    connessione.socket = server_socket;
                    connessione.ContaUP++;
                    connessione.Status = ConnectionStatus.Ok;
                }
                catch (Exception e)
                {
                    connessione.Status = ConnectionStatus.Error;
                    Logger.Error($"{connessione} | Error on init socket: {e.Message}", e);
                }
            }
            else
            {
                Logger.Warn($"{connection} | Refuse unexpected connection from {endPoint}");

                s.Close();
            }
        }

        /// <summary>
        /// Returns the unique server connection for the peer, or null when none or several loose
        /// candidates match.
        /// </summary>
        private Connection CercoConnessioneDaIpPorta(string strIPAddr, int iPort)
        {
            Connection pConnessione = null;
            var num_connessioni = 0;
            for (var i = 0; i < connection.Ipc.Connections.Count; i++)
            {
                Connection c = connection.Ipc.Connections[i];
                if (c.Type == ConnectionType.Server && c.Protocol == Protocol.Tcp)
                {
                    // An exact address with a peer port in [Port, Port+20) wins at once; for
                    // example, Port 6000 accepts peer ports 6000 to 6019.
                    if (c.StrIpAddress == strIPAddr && (c.Port <= iPort && iPort < c.Port + 20))
                    {
                        pConnessione = c;
                        num_connessioni = 1;
                        break;
                    }

                    // Otherwise a wildcard or equal address is a candidate, and the port window is
                    // skipped when CheckPortaPeer is false or Port is 0.
                    if (c.IpAddress.Equals(IPAddress.Any) || c.StrIpAddress == strIPAddr)
                    {
                        if (!c.CheckPortaPeer || c.Port == 0 || (c.Port <= iPort) && (iPort < c.Port + 20))
                        {
                            pConnessione = c;
                            num_connessioni++;
                        }
                    }
                }
            }

            // Two or more loose candidates are ambiguous, so the peer is refused.
            if (num_connessioni > 1)
            {
                pConnessione = null;
            }

            return pConnessione;
        }
    }
}
