/*
 * Holds one client of the status page: its socket, the last page text sent to it, a pending
 * per-client page, and the connection alias it asked to follow. ReceivePageRequest reads at most
 * 2048 bytes, but only when data is already available. It splits them into NUL-separated requests
 * of the form "number word". Close shuts the socket and turns off full trace on the followed
 * connection.
 */
using System;
using System.Net.Sockets;
using System.Text;

namespace Braroro.Italia.TC.Libs.OmniaTcp
{
    public class PageSocket : IPageSocket
    {
        public System.Net.Sockets.Socket socket;
        public string strSent;
        public string strPageLog = "";

        public string strPage1;

        public PageSocket()
        {

        }
        public int ReceivePageRequest()
        {
            // Returns 0 without reading when there is no socket, it is disconnected, or nothing is
            // waiting, so the timer never blocks here.
            if (
                socket == null || !socket.Connected ||
                socket.Available <= 0)
                return 0;

            int n = -1;
            byte[] buffer = new byte[2048];

            if (socket.Receive(buffer) > 0)
            {
                // The whole 2048-byte buffer is decoded, and trailing NULs from unused space are
                // trimmed. For example, "1 NODE\0" sets strPageLog to "NODE". The result is the
                // number of the last two-field request, or -1 if none.
                string[] lines = Encoding.ASCII.GetString(buffer, 0, buffer.Length).Trim('\0').Split('\0');
                foreach (string line in lines)
                {

                    string[] fields = line.Split(' ');
                    if (fields.Length == 2)
                    {
                        n = Int32.Parse(fields[0]);
                        if (n == 1)
                        {
                            strPageLog = fields[1];
                        }
                    }
                }
            }
            return n;
        }

        public void Close(IPC ipc)
        {
          socket.Close();

          // The alias from strPageLog is used to find the connection whose full trace this client
          // enabled.
          Connessione Conn = ipc.GetConn(strPageLog);

          if (Conn != null)

            Conn.enableFullTrace = false;
        }
    }
}
