/*
 * Receives data on an accepted TCP socket for one Connessione. The constructor allocates a buffer
 * of at least 2048 bytes and a fresh socket; ListeningSocket swaps in the accepted socket before
 * calling Init. Init sets socket options and starts an asynchronous receive into buffer. Each
 * OnReceiveCallback hands the byte count to m_Conn.SplitMsg and then re-arms the receive. A
 * zero-byte read or a receive error marks the connection 'z'.
 */
using System;
using System.Net.Sockets;

namespace Braroro.Italia.TC.Libs.OmniaTcp
{
	public class ServerSocket : Socket, IServerSocket
	{
		private int m_bufferSize=	2048;

        public ServerSocket(Connessione Conn, int bufferSize = 2048)
		{
			// Requested sizes below 2048 are ignored: 1024 gives 2048, 4096 gives 4096.
			if(bufferSize >= m_bufferSize)
			{
				m_bufferSize = bufferSize;
			}

            m_Socket = new System.Net.Sockets.Socket(
                AddressFamily.InterNetwork, 
                SocketType.Stream, 
                ProtocolType.Tcp);
			m_Conn = Conn;
			buffer = new byte[m_bufferSize];
		}

        public bool Init()
		{
			// Init returns false on success and true on failure, the reverse of
			// ListeningSocket.Init.
			bool bRet = false;

            m_Conn.AzzeraDatiInfo();

            // trace names the option being set, so the error message shows which call failed.
            string trace = "";
            try
            {
                trace = "DontLinger";
                m_Socket.SetSocketOption(
                    SocketOptionLevel.Socket,
                    SocketOptionName.DontLinger,
                    1);

                trace = "KeepAlive";
                m_Socket.SetSocketOption(
                    SocketOptionLevel.Socket,
                    SocketOptionName.KeepAlive,
                    1);

                if (m_Conn.ipc.bNoDelay)
                {
                    trace = "NoDelay";
                    m_Socket.SetSocketOption(
                    SocketOptionLevel.Tcp,
                    SocketOptionName.Debug,
                    1);
                }
            }
            catch (Exception e)
            {
                m_Conn.ipc.Trace("SetSocketOption " + trace + ": " + e.ToString(), m_Conn);
                // An option failure is traced and reported as failure, but the receive is still
                // started.
                bRet = true;
            }

			try
			{
				//start listening for data
				m_Socket.BeginReceive(
					buffer,
					0,
					m_bufferSize,
					SocketFlags.None,
					new AsyncCallback(OnReceiveCallback),
					this);
			}
			catch(Exception e)
			{
				m_Conn.ipc.Trace("ServerSocket::Init-BeginReceive " + e.ToString(), m_Conn);
				return true;
			}

			return bRet ;
		}


        public void OnReceiveCallback(IAsyncResult ar)
        {
            // Callbacks after the socket is gone or the connection is in 'G' or 'A' are dropped
            // without calling EndReceive.
            if (m_Socket == null || 
                m_Conn.Status == 'G' ||
                m_Conn.Status == 'A'
                )
                return;

            int bytesRead = 0;


            try
            {
                bytesRead = m_Socket.EndReceive(ar);

				// A read of zero bytes means the peer closed the connection.
				if ( bytesRead <= 0 )
				{
					m_Conn.Status = 'z';
				}
				else
				{
					// The bytes are consumed before the next receive is started because that
					// receive writes into the same buffer.
					m_Conn.SplitMsg(bytesRead);

                    try
                    {
                        if (m_Socket.Connected)
                        m_Socket.BeginReceive(
							buffer, 
							0, 
							m_bufferSize,
                            SocketFlags.None, 
                            new AsyncCallback(OnReceiveCallback), 
                            this);
                    }
                    catch (Exception e)
                    {
                        // A failure to re-arm is only traced and Status is left as it was.
                        m_Conn.ipc.Trace("CServerSocket::BeginReceive " + e.ToString(), m_Conn);
                    }
				}
			}
			catch (Exception e)
			{
                m_Conn.ipc.Trace("CServerSocket error: " + e.ToString(), m_Conn);
				m_Conn.Status = 'z';
			}
		}
	}
}
