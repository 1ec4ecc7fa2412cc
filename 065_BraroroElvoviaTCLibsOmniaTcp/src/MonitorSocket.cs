/*
 * Pushes text pages to the clients of a TCP server each time OnTimer is called. Each call reads
 * every client's pending request and resends strPage0 only when it differs from what that client
 * last received. Once a client has asked for a log page, page 1 is rebuilt from the connection
 * list and sent on every call. A failed send closes the client and lowers the server's connection
 * count, and every checkperiod seconds the server's PeriodicCheck runs.
 */
using Braroro.Elvovia.TC.Libs.Abstractions.Logging;

namespace Braroro.Elvovia.TC.Libs.OmniaTcp
{
    using System;
    using System.Text;
    using Braroro.Elvovia.TC.Libs.OmniaTcp.Utils;

    internal class MonitorSocket
    {
        /// <summary>
        /// Seconds between PeriodicCheck calls.
        /// </summary>
        private static readonly int checkperiod = 10;
        private readonly TcpServer server = new TcpServer();

        private DateTime tNextCheck = DateTime.Now.AddSeconds(checkperiod);
        public IPC ipc;
        /// <summary>
        /// Text sent to every client whenever it differs from that client's strSent.
        /// </summary>
        public string strPage0;

        public void Start(int port)
        {
            try
            {
                this.server.Start(port);
            }
            catch (Exception e)
            {
                // Callers see only IpcException, with the server's exception kept as the inner
                // one.
                throw new IpcException("CMonitorSocket.Start exception: " + e.Message, e);
            }
        }

        public void Stop()
        {
            try
            {
                this.server.Stop();
            }
            catch (Exception e)
            {
                throw new IpcException("CMonitorSocket.Stop exception: " + e.Message, e);
            }
        }

        public void OnTimer()
        {
            try
            {
                // A snapshot taken under the lock, so an accept on another thread does not change
                // the list while it is walked.
                PageSocket[] receivers;
                lock (this.server.listReceivers)
                {
                    receivers = this.server.listReceivers.ToArray();
                }

                foreach (PageSocket item in receivers)
                {
                    // May set strPageLog when the client sent a code-1 request.
                    item.ReceivePageRequest();
                    if (item.strSent != this.strPage0)
                    {
                        byte[] bytes = Encoding.ASCII.GetBytes(this.strPage0);
                        try
                        {
                            item.socket.Send(bytes);
                            item.strSent = this.strPage0;
                        }
                        catch
                        {
                            item.Close();
                            this.server.nConnections--;
                            // A closed client is skipped for the rest of this call.
                            continue;
                        }
                    }

                    if (item.strPageLog != "")
                    {
                        PageHelper.FillPage1(this.ipc.Connections, item.strPageLog, out item.strPage1);
                        if (item.strPage1 != "")
                        {
                            byte[] bytes2 = Encoding.ASCII.GetBytes(item.strPage1);
                            // Cleared before sending, so a failed send does not leave stale text
                            // behind.
                            item.strPage1 = "";
                            try
                            {
                                item.socket.Send(bytes2);
                                item.strSent = this.strPage0;
                            }
                            catch
                            {
                                item.Close();
                                this.server.nConnections--;
                            }
                        }
                    }
                }

                DateTime date = DateTime.Now;
                if (!(this.tNextCheck <= date))
                {
                    return;
                }

                this.server.PeriodicCheck();
                // Advanced from the previous due time rather than from now, keeping a steady
                // 10-second rhythm.
                this.tNextCheck = this.tNextCheck.AddSeconds(checkperiod);
                // If calls stalled, e.g. a check due at t ran at t+25 s, then t+10 is already
                // past, so the next check is set to now instead of firing repeatedly to catch up.
                if (this.tNextCheck < date)
                {
                    this.tNextCheck = date;
                }
            }
            catch (Exception e3)
            {
                // No exception leaves this method.
                Logger.Error("MonitorSocket.OnTimer exception: " + e3.Message, e3);
            }
        }
    }
}
