/*
 * Accepts inbound TCP connections for one listening Connessione and routes each accepted socket to
 * the connection in ipc.ListaConnessioni that expects it. Init binds to the connection's address
 * and port, listens and starts an asynchronous accept. OnAcceptCallback re-arms the accept, then
 * matches the peer's IP and port through CercoConnessioneDaIpPorta. It wraps the socket in a
 * ServerSocket owned by the matched connection, or closes it when nothing matches. Outcomes are
 * reported through Status letters: 'z' on failure, 'C' once a ServerSocket is receiving.
 */
using System;
using System.Net;
using System.Net.Sockets;

namespace Braroro.Italia.TC.Libs.OmniaTcp
{
	public class ListeningSocket : Socket, IListeningSocket
	{
		public ListeningSocket(Connessione Conn)
		{
            m_Socket = new System.Net.Sockets.Socket(
                AddressFamily.InterNetwork,
                SocketType.Stream,
                ProtocolType.Tcp);
			m_Conn = Conn;
			if (m_Conn.ipc.bNoDelay)
			{
                m_Socket.NoDelay = true;
			}
		}

        public bool Init()
		{
			bool bRet = true;

			m_Conn.AzzeraDatiInfo();


            // The endpoint is stored on the connection itself, built from its parsed address and
            // port.
            m_Conn.m_ConnEndPoint = new System.Net.IPEndPoint(m_Conn.m_ipAddress, m_Conn.m_iPorta);

			try
			{
                m_Socket.Bind(m_Conn.m_ConnEndPoint);

				// Up to 100 pending connections may queue before being accepted.
				m_Socket.Listen(100);

				//start listening
				m_Socket.BeginAccept( new System.AsyncCallback(OnAcceptCallback), m_Socket );
				bRet = true;
			}
			catch (Exception e)
			{
				// Bind or listen failure leaves code 1005 and Status 'z', and returns false; here
				// true means success.
				m_Conn.ipc.SPXTCP_ErrorCode = 1005;
				m_Conn.ipc.Trace("CListeningSocket Init error: " + e.Message, m_Conn);
				m_Conn.Status = 'z';
				bRet = false;
			}
			return bRet ;
		}

		/*
		 * da usare solo se lanciata la BeginAccept
		 */
        public void Check()
        {
			// A requested close ('B') is acknowledged by moving the connection to 'L'.
			if (m_Conn.Status == 'B')		
			{																			
				//	espressamente richiesta la chiusura 
				m_Conn.Status = 'L';									
			}
		}


		/*
         * callback che viene chiamata in presenza di una nuova connessione
         */
        public void OnAcceptCallback(IAsyncResult ar)
        {
            System.Net.Sockets.Socket newSocket = null;

            try
			{
                System.Net.Sockets.Socket listenSock = (System.Net.Sockets.Socket)ar.AsyncState;

				newSocket = listenSock.EndAccept(ar);

				// The next accept is started before the new socket is handled, so later clients
				// are not held up. If EndAccept throws, this line is never reached and accepting
				// stops.
				if (m_Socket != null)
				{
					m_Socket.BeginAccept( new System.AsyncCallback(OnAcceptCallback), m_Socket );
				}
			}
            catch (Exception e)
			{
				m_Conn.ipc.Trace("Listening socket error: " + e.ToString(),m_Conn);
				m_Conn.Status = 'z';
				return;
			}

            System.Net.IPEndPoint clientEndPoint = (IPEndPoint)newSocket.RemoteEndPoint;

            int port = clientEndPoint.Port;
			string ipAddress = clientEndPoint.Address.ToString();


			Connessione conn = CercoConnessioneDaIpPorta(ipAddress,port);

			/* se la connessione entrante e' attesa */
			if ( conn != null )
			{
				conn.pSocket = new ServerSocket(conn);
                conn.pSocket.m_Socket = newSocket;

                // ServerSocket.Init returns true on failure, the opposite of this class's Init, so
                // true here marks the matched connection 'z'.
                if (((ServerSocket)conn.pSocket).Init())
				{
					conn.Status = 'z';
					return;
				}
				else
				{
					// Each successful hand-over bumps ContaUP and moves the matched connection to
					// 'C'.
					conn.ContaUP++;
					conn.Status = 'C';
				}
			}
			else
			{
				m_Conn.ipc.Trace("Refuse unexpected connection from " + ipAddress +":" + port, m_Conn);
				newSocket.Close();
			}
        }
        /*
         * restituisce l'indirizzo della struttura Connessione data appartenente alla lista delle
         * Connessioni dato un endpoint di ricezione
         */
        public Connessione CercoConnessioneDaIpPorta(string strIPAddr, int iPort)
        {
            Connessione conn = null;
            int n = 0;

            // Only TCP server entries with m_iProto 0 are candidates. Each covers a window of 20
            // peer ports starting at m_iPorta; for example, 5000 accepts peers on 5000 to 5019.
            for (int i = 0; i < m_Conn.ipc.ListaConnessioni.Count; i++)
            {
                Connessione connAppo = m_Conn.ipc.ListaConnessioni[i];

                //	cerca un server TCP anche List
                if (connAppo.Type == (char)Connessione.TipoConnessione.TCT_SERVER && connAppo.m_iProto == 0)
                { /* e' un server in ascolto */

                    //	cerco la prima disponibile
                    if (connAppo.m_strIpAddress == strIPAddr && connAppo.m_iPorta <= iPort && iPort < connAppo.m_iPorta + 20)
                    {
                        // An exact IP-string match inside the window wins at once and resets n to
                        // 1, even if looser matches were counted before it.
                        conn = connAppo;
                        n = 1;
                        break;
                    }

                    //	mi alzo su qualunque porta
                    else if (connAppo.m_ipAddress.Equals(IPAddress.Any) || connAppo.m_strIpAddress == strIPAddr)
                    {
                        //	cerco la prima disponibile
                        if (!connAppo.m_bCheckPortaPeer || connAppo.m_iPorta == 0 || (connAppo.m_iPorta <= iPort && iPort < connAppo.m_iPorta + 20))
                        {
                            // Loose matches (wildcard address or same IP outside the exact test)
                            // are counted. With peer-port checking off or m_iPorta 0, any port
                            // qualifies.
                            conn = connAppo;
                            n++;
                        }
                    }
                }
            }

            // + di una connessione in ascolto per la stessa IP... errore
            if (n > 1) conn = null;

            // Returns null when nothing matched or when two or more loose matches made the choice
            // ambiguous.
            return conn;
        }
    }
}
