/*
 * Serves a status page to clients of a TCPServer. Start launches the server on a port. Each
 * OnTimer call, made by the owner, walks a snapshot of the connected PageSockets and reads any
 * pending request. It sends strPage0 when it differs from what that client last received. It also
 * sends a per-client page from ipc.FillPage1 once the client has named a connection in strPageLog.
 * Every checkperiod seconds it lets the server prune dead sockets. Exceptions in Start, Stop and
 * OnTimer are swallowed.
 */
using System;
using System.Net.Sockets;

namespace Braroro.Italia.TC.Libs.OmniaTcp
{
    public class MonitorSocket : IMonitorSocket
    {
        /// <summary>
        /// Seconds between calls to server.PeriodicCheck; the first check is due 10 seconds after
        /// construction.
        /// </summary>
        static int checkperiod = 10;
        TCPServer server = new TCPServer();
        public IPC ipc;

        public string strPage0;
        DateTime tNextCheck = DateTime.Now.AddSeconds(checkperiod);

        public void Start(int port)
        {
            try
            {
                server.Start(port);
            }
            catch (Exception)
            {

                return;
            }
        }

        public void Stop()
        {
            try
            {
                server.Stop();
            }
            catch (Exception)
            {

                return;
            }
        }

        public void OnTimer()
        {
            try
            {
                // A snapshot taken under the lock, so an accept on another thread does not change
                // the list while it is walked.
                PageSocket[] receivers;
                lock (server.listReceivers)
                {
                    receivers = server.listReceivers.ToArray();
                }
                foreach (PageSocket receiver in receivers)
                {

                    receiver.ReceivePageRequest();

                    // strSent starts null, so the first pass always sends. Later passes resend
                    // only when the page text has changed.
                    if (receiver.strSent != strPage0)
                    {
                        byte[] bMsg = System.Text.Encoding.ASCII.GetBytes(strPage0);
                        
                        try
                        {
                            receiver.socket.Send(bMsg);
                            receiver.strSent = strPage0;
                        }
                        catch
                        {
                            // A failed send closes the client and lowers the count. continue skips
                            // the per-client page for it; PeriodicCheck later drops it from the
                            // list.
                            receiver.Close(ipc);
                            server.nConnections--;
                            continue;
                        }
                    }
                    if (receiver.strPageLog != "")
                    {

                        // strPageLog is set only after the client sends a type-1 request naming
                        // the connection to follow.
                        ipc.FillPage1(receiver.strPageLog, out receiver.strPage1);

                        if (receiver.strPage1 != "")
                        {

                            byte[] bMsg = System.Text.Encoding.ASCII.GetBytes(receiver.strPage1);
                            // Cleared right after encoding, so each page FillPage1 produces is
                            // sent at most once.
                            receiver.strPage1 = "";

                            try
                            {
                                receiver.socket.Send(bMsg);
                                receiver.strSent = strPage0;
                            }
                            catch
                            {

                                receiver.Close(ipc);
                                server.nConnections--;
                            }
                        }
                    }
                }

              DateTime now = DateTime.Now;
              // Checks are scheduled from the previous due time, not from now. If calls stall, for
              // example due at 100 with now at 135, the check runs, the due time becomes 110 and
              // is then pulled up to 135. The next tick checks once more and later ticks resume
              // the 10-second spacing.
              if (tNextCheck <= now)
              {
                server.PeriodicCheck();
                tNextCheck = tNextCheck.AddSeconds(checkperiod);
                if (tNextCheck < now)
                  tNextCheck = now;
              }
            }
            catch (Exception)
            {

                return;
            }
        }
    }
}
