/*
 * Drives the client side of one TCP link owned by a Connessione, writing progress into that
 * connection's Status character. Init sets socket options and binds a local port from
 * ipc.NextPorta. Check, called repeatedly, starts the connect from 'B' and turns a stalled 'M' or
 * a closed 'F' into 'z' once the connection's timer expires. OnConnectCallback marks 'C' and
 * starts receiving, and OnReceiveCallback passes each filled buffer to Connessione.SplitMsg and
 * then receives again.
 */
using System;
using System.Net.Sockets;
using System.Net;

namespace Braroro.Italia.TC.Libs.OmniaTcp
{
    public class ClientSocket : Socket, IClientSocket
    {
        #region Data types
            /// <summary>
            /// Local port bound in Init; Connessione.ChiudiSocket hands it back to ipc.ReleasePort.
            /// </summary>
            public int m_iMiaPorta;
            private int m_bufferSize = 2048;
        #endregion

        #region Construction and Destruction
        public ClientSocket(Connessione pConnessione, int bufferSize = 2048) : base()
        {
            m_Socket = new System.Net.Sockets.Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
            m_Conn = pConnessione;
            // Sizes below the 2048 default are ignored, so the receive buffer never holds fewer
            // than 2048 bytes.
            if (bufferSize >= m_bufferSize)
                m_bufferSize = bufferSize;
            buffer = new byte[m_bufferSize];
        }
        #endregion

        #region Member Functions
        public bool Init()
        {
            // Returns true on failure: an option error is traced and flagged, but the bind is
            // still attempted.
            Boolean bRet = false;

            m_Conn.AzzeraDatiInfo();
            // Names the option being set so the trace says which one threw.
            String op = "";
            try
            {
                op = "ReuseAddress";
                m_Socket.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReuseAddress, 1);
                op = "DontLinger";
                m_Socket.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.DontLinger, 1);
                op = "KeepAlive";
                m_Socket.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.KeepAlive, 1);

                // do we have to set no-delay mode? set no-delay mode
                if (m_Conn.ipc.bNoDelay)
                {
                    op = "NoDelay";
                    m_Socket.SetSocketOption(SocketOptionLevel.Tcp, SocketOptionName.Debug, 1); // WS_TCP_NODELAY
                }
            }
            catch (Exception e)
            {
                m_Conn.ipc.Trace("SetSocketOption " + op + ": " + e.ToString(), m_Conn);
                bRet = true;
            }
            try
            {
                // The port comes from the shared IPC allocator and is bound on this process's own
                // address.
                m_iMiaPorta = m_Conn.ipc.NextPorta();
                IPEndPoint local = new IPEndPoint(m_Conn.ipc.My_Processo.m_ipAddr, m_iMiaPorta);

                m_Conn.ipc.Trace("Bind port " + m_iMiaPorta.ToString(), m_Conn);
                m_Socket.Bind(local);
            }
            catch (Exception e)
            {
                m_Conn.ipc.Trace("ClientSocket.Bind " + e.ToString(), m_Conn);
                bRet = true;
            }

            return bRet;
        }

        public void Check()
        {
            switch (m_Conn.Status)
            {
                // 'B' is set by Connessione once Init succeeded; the 10-second timer bounds how
                // long the connect may stay in 'M'.
                case 'B':
                    {
                        // Set timer
                        m_Conn.RiarmaTimer(10);
                        m_Conn.Status = 'M';

                        // Only a BeginConnect that throws at once lands here; an attempt that
                        // completes without connecting leaves 'M' until the timer expires.
                        if (!Connect())
                            m_Conn.Status = 'z';
                        break;
                    }

                case 'M':
                    if (m_Conn.TOScaduto())
                    {
                        // Time-out intervenuto, Marco la connessione come in errore
                        m_Conn.Status = 'z';
                        m_Conn.RiarmaTimer(10); // Timer di Waiting per permettere la ricostruzione
                    }
                    break;

                // 'F' is set by OnReceiveCallback when the peer closes; it becomes 'z' once the
                // current timer lapses, and Connessione then closes and rebuilds the socket.
                case 'F':
                    {
                        if (m_Conn.TOScaduto())
                        {
                            // Trascorso secondi di waiting, Marco la connessione come in errore per ricostruzione.
                            m_Conn.Status = 'z';
                            m_Conn.RiarmaTimer(5);	// Riarmo timer per permettere la chiusura del socket.
                        }
                        break;
                    }
            }
        }

        public bool Connect()
        {
            bool bRet = true;

            // The endpoint is built from the connection's peer address and port and stored on the
            // connection.
            m_Conn.m_ConnEndPoint = new IPEndPoint(m_Conn.m_ipAddress, m_Conn.m_iPorta);
            m_Conn.ipc.Trace("Connecting to " + m_Conn.m_ipAddress + ":" + m_Conn.m_iPorta, m_Conn);

            try
            {
                m_Socket.BeginConnect(m_Conn.m_ConnEndPoint, OnConnectCallback, m_Socket);
            }
            catch (Exception e)
            {
                m_Conn.ipc.SPXTCP_ErrorCode = 1140;
                m_Conn.ipc.Trace("CClientSocket::Connect: " + e.ToString(), m_Conn);
                bRet = false;
            }

            return bRet;
        }


        //Is called when the connection is established.
        public void OnConnectCallback(IAsyncResult ar)
        {
            // A connection marked 'G' is about to be closed, so a late completion is ignored.
            if (m_Conn.Status == 'G')       // To Close
                return;

            System.Net.Sockets.Socket handler = (System.Net.Sockets.Socket)ar.AsyncState;
            // When the attempt did not connect, nothing changes here and Check's 10-second timeout
            // later moves 'M' to 'z'.
            if (handler.Connected)
            {
                // Signal that the connection has been made.
                try
                {
                    handler.EndConnect(ar);
                    // ContaUP counts successful connects over the link's life; AzzeraDatiInfo does
                    // not reset it.
                    m_Conn.ContaUP++;
                    m_Conn.Status = 'C';  // Connected
                    m_Conn.ipc.Trace( m_Conn.StatoComeStringa(), m_Conn);
                }
                catch (Exception e)
                {
                    // Connessione non avvenuta
                    m_Conn.ipc.SPXTCP_ErrorCode = 1010;
                    m_Conn.ipc.Trace("CClientSocket::OnConnect failed: " + e.ToString(), m_Conn);
                    m_Conn.Status = 'z';      // Error
                }

                // Begin receiving the data from the remote device.
                try
                {
                    // The receive loop is started once per connect and continued from
                    // OnReceiveCallback.
                    if (m_Socket != null) m_Socket.BeginReceive(buffer, 0, m_bufferSize, SocketFlags.None, OnReceiveCallback, m_Socket);
                }
                catch (Exception e)
                {
                    m_Conn.ipc.Trace("CClientSocket::BeginReceive " + e.ToString(), m_Conn);
                }
                // Restarts the connection timer for 5 seconds now that the connect has finished.
                m_Conn.RiarmaTimer(5);	// Reset timer
            }
        }

        //Dati ricevuti sul socket di CLIENT.
        public void OnReceiveCallback(IAsyncResult ar)
        {
            // 'A' means ChiudiSocket already ran and 'G' that a close is pending, so data arriving
            // then is dropped.
            if (m_Socket == null || m_Conn.Status == 'G' || m_Conn.Status == 'A')
                return;
            int bytesRead = 0;

            // Leggo la quantità di dati ricevuta.
            try {
                bytesRead = m_Socket.EndReceive(ar);
                // Zero bytes is the peer's orderly shutdown and sets 'F'; an exception from
                // EndReceive sets 'z' instead.
                if (bytesRead > 0)
                {
                    // SplitMsg reads the bytes from this socket's buffer, so it must finish before
                    // the next BeginReceive can overwrite them.
                    m_Conn.SplitMsg(bytesRead);

                    //  Ricevo di nuovo.
                    try
                    {
                        if (m_Socket.Connected)
                            m_Socket.BeginReceive(buffer, 0, m_bufferSize, SocketFlags.None, OnReceiveCallback, this);
                    }
                    catch(Exception e)
                    {
                        m_Conn.ipc.Trace("ClientSocket::OnReceive: " + e.ToString(), m_Conn);
                    }
                }
                else
                {
                    // The first Receive coming back with 0 bytes 
                    // means the server has signaled the end of the transfer.
                    m_Conn.Status = 'F';      // Failed
                }
            }
            catch(Exception e)
            {
                m_Conn.ipc.Trace("ClientSocket error: " + e.ToString(), m_Conn);
                m_Conn.Status = 'z';      // Error
            }
        }
        #endregion
}
}
