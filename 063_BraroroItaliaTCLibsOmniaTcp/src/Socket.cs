/*
 * Base for ListeningSocket and ServerSocket, holding the owning connection, the underlying socket
 * and the receive buffer. OnSendCallback finishes an asynchronous send: it bumps MMOut[0] and WOK
 * and sets Status 'C' on success. On an exception it sets error code 1202 and Status 'z'.
 */
using System;
using System.Diagnostics;
using System.Net.Sockets;

namespace Braroro.Italia.TC.Libs.OmniaTcp
{
	public class Socket : ISocket
	{
        public Connessione m_Conn;
		public System.Net.Sockets.Socket m_Socket;
		public byte[] buffer;

    public Socket()
		{
		}

    public void OnSendCallback(IAsyncResult ar)
    {
      // Sends completing after the connection reached 'G' or 'A' are ignored and EndSend is not
      // called for them.
      if (m_Conn.Status == 'G' || m_Conn.Status == 'A')
          return;
      try
      {
          if (m_Socket.EndSend(ar) >= 0)
          {
              m_Conn.MMOut[0]++;
              m_Conn.WOK++;
              m_Conn.Status = 'C';
          }
          else
          {
              m_Conn.Status = 'G';
          }
      }
      catch (Exception e)
      {
          m_Conn.ipc.SPXTCP_ErrorCode = 1202;
          m_Conn.ipc.Trace("EndSend error: " + e.ToString(),m_Conn);
          m_Conn.Status = 'z';
      }
    }

  }
}
