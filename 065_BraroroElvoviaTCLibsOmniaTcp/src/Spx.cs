/*
 * Holds three IPC helpers. SpxError turns a numeric error code into a readable message, and
 * TcpMail packs and unpacks a message behind a fixed 100-byte name field and 12-byte mail field.
 * TcpServer listens for TCP connections on a port from a background thread, keeping the accepted
 * sockets in a shared list that Stop and PeriodicCheck prune under a lock. TcpServer's check field
 * carries the shutdown handshake between the caller's thread and the listening thread.
 */
using System.Collections.Generic;

namespace Braroro.Elvovia.TC.Libs.OmniaTcp
{
    public class SpxError
    {
        /// <summary>
        /// Only positive codes count as errors; a negative code still produces text from ToString,
        /// but HasError is false.
        /// </summary>
        public bool HasError
        {
            get => this.Code > 0;
        }

        public string Process { get; set; }

        public string IniFile { get; set; }

        public int Code { get; set; }

        public override string ToString()
        {
            // No message for code 0, so callers get null rather than an empty string.
            if (this.Code == 0)
            {
                return null;
            }

            // There is no space after the colon: code 1002 gives "IPC error 1002:Error in socket".
            var strError = $"IPC error {this.Code}:";
            switch (this.Code)
            {
                case 1000:
                    strError += "TCP/IP is not installed";
                    break;
                case 1001:
                    strError += "Error in gethostname";
                    break;
                case 1002:
                    strError += "Error in socket";
                    break;
                case 1005:
                    strError += "Error in listen";
                    break;
                case 1006:
                    // This message and those of the next two codes embed IniFile and Process,
                    // which should be set before ToString is called; null values appear as empty
                    // text.
                    strError += "Error opening init file '" + this.IniFile + "'";
                    break;
                case 1007:
                    strError += "Error creating mail-boxes";
                    break;
                case 1010:
                    strError += "Error in connect";
                    break;
                case 1014:
                    strError += "Ip-Address not defined for process '" + this.Process + "' in file '" + this.IniFile + "'";
                    break;
                case 1015:
                    strError += "Wrong ip-address for process '" + this.Process + "' in file '" + this.IniFile + "'";
                    break;
                case 1107:
                    strError += "Try to work on a closed socket";
                    break;
                case 1140:
                    strError += "Error in connection";
                    break;
                case 1200:
                    strError += "Error in Create for listening socket";
                    break;
                case 1201:
                    strError += "Error in Create for a client socket";
                    break;
                case 1202:
                    strError += "Error in Send";
                    break;
                case 1203:
                    strError += "Error in Receive";
                    break;
                default:
                    strError += "Unknown error";
                    break;
            }

            return strError;
        }
    }

    /// <summary>
    /// Lays a message out as a 100-byte name field, a 12-byte mail field and the message bytes, so
    /// the message always starts at offset 112.
    /// </summary>
    internal class TcpMail
    {
        public const int LengthLoginName = 100;
        public const int LengthProcessName = 12;
        public byte[] Name;
        public byte[] Mail;
        public byte[] Msg;
        public byte[] Buffer;

        /// <summary>
        /// Name and Mail start zero-filled at their field sizes; Msg and Buffer stay null until set
        /// or filled.
        /// </summary>
        public TcpMail()
        {
            this.Buffer = null;
            this.Name = new byte[LengthLoginName];
            this.Mail = new byte[LengthProcessName];
            this.Msg = null;
        }

        /// <summary>
        /// Needs Msg set and Name and Mail no longer than their fields. A 5-byte message gives a
        /// 117-byte buffer with the message at offsets 112 to 116; a name shorter than 100 bytes
        /// leaves the rest of its field zero.
        /// </summary>
        public void FillBuffer()
        {
            var n = 0;
            this.Buffer = new byte[LengthLoginName + LengthProcessName + this.Msg.Length];
            System.Array.Copy(this.Name, 0, this.Buffer, n, this.Name.Length);
            n += LengthLoginName;
            // An empty mail name leaves the 12-byte field zero, so the message still starts at 112.
            if (this.Mail[0] == '\0')
            {
                n += LengthProcessName;
            }
            else
            {
                System.Array.Copy(this.Mail, 0, this.Buffer, n, this.Mail.Length);
                n += LengthProcessName;
            }

            System.Array.Copy(this.Msg, 0, this.Buffer, n, this.Msg.Length);
        }

        /// <summary>
        /// Reverses FillBuffer. Buffer must hold at least the 112 header bytes, since a shorter
        /// buffer gives a negative message length and the allocation throws. A 120-byte buffer
        /// yields an 8-byte Msg.
        /// </summary>
        public void FillData()
        {
            var n = 0;
            if (this.Buffer.Length >= LengthLoginName)
            {
                System.Array.Copy(this.Buffer, n, this.Name, 0, LengthLoginName);
            }

            n += LengthLoginName;
            if (this.Buffer.Length >= n + LengthProcessName)
            {
                System.Array.Copy(this.Buffer, n, this.Mail, 0, LengthProcessName);
            }

            n += LengthProcessName;
            this.Msg = new byte[this.Buffer.Length - n];
            System.Array.Copy(this.Buffer, n, this.Msg, 0, this.Buffer.Length - n);
        }
    }

    /// <summary>
    /// The listening socket is bound on all IPv4 addresses at the port given to Start.
    /// </summary>
    internal class TcpServer
    {
        private int iPort;
        private System.Net.IPEndPoint myServer;

        private System.Threading.Thread threadListen;

        private readonly System.Net.IPAddress myIP = System.Net.IPAddress.Any;
        public List<PageSocket> listReceivers = new List<PageSocket>();
        public volatile int check; // 0 stopped, 1 stopping, 2 working
        /// <summary>
        /// Raised on each accept and replaced by the count of open sockets in PeriodicCheck, so
        /// between checks it can include sockets that have since closed.
        /// </summary>
        public volatile int nConnections;

        /// <summary>
        /// Sets check to 2 before the thread starts, because Listen only keeps running while check
        /// is 2.
        /// </summary>
        public void Start(int port)
        {
            this.iPort = port;
            this.check = 2;
            this.threadListen = new System.Threading.Thread(this.Listen);
            this.threadListen.Start();
        }

        /// <summary>
        /// Does nothing unless the server is working. It closes and forgets the accepted sockets,
        /// then waits up to ten 500 ms sleeps, five seconds in all, for Listen to close the
        /// listening socket and set check to 0.
        /// </summary>
        public void Stop()
        {
            if (this.check == 2)
            {
                this.check = 1; // signal it to stop
                lock (this.listReceivers)
                {
                    foreach (var psReceiver in this.listReceivers)
                    {
                        if (psReceiver.socket != null && psReceiver.socket.Connected)
                        {
                            psReceiver.socket.Close();
                        }
                    }
                    this.listReceivers.Clear();
                }

                var n = 0;
                while (n < 10 && this.check != 0)
                {
                    System.Threading.Thread.Sleep(500);
                    ++n;
                }

                if (this.check != 0)
                {
                    if (this.threadListen.IsAlive)
                    {
                        this.threadListen.Abort(); // force it to stop (in the worst case)
                    }
                }

                this.threadListen = null;
            }
        }

        /// <summary>
        /// Removes closed or null entries and recounts the open ones under the list lock.
        /// Decrementing i after RemoveAt makes the loop revisit the index that the next entry moved
        /// into: for [open, closed, open] the closed entry goes and nConnections becomes 2.
        /// </summary>
        public void PeriodicCheck()
        {
            var iOK = 0;
            lock (this.listReceivers)
            {
                for (var i = 0; i < this.listReceivers.Count; i++)
                {
                    var ps = this.listReceivers[i];
                    if (ps.socket != null && ps.socket.Connected)
                    {
                        iOK++; // Count the number of Open sockets
                    }
                    else
                    {
                        this.listReceivers.RemoveAt(i--);
                    }
                }
            }
            this.nConnections = iOK;
        }

        public void Listen()
        {
            try
            {
                var server = (System.Net.Sockets.Socket) null;
                var rxEventArgs = new System.Net.Sockets.SocketAsyncEventArgs();
                rxEventArgs.Completed += this.OnAccept;

                var isListening = false;
                // Binding is retried every five seconds until it succeeds, so Listen keeps waiting
                // here while the port is taken; a SocketException from the first AcceptAsync also
                // leads to a retry.
                while (!isListening)
                {
                    try
                    {
                        this.myServer = new System.Net.IPEndPoint(this.myIP, this.iPort);
                        server = new System.Net.Sockets.Socket(System.Net.Sockets.AddressFamily.InterNetwork, System.Net.Sockets.SocketType.Stream, System.Net.Sockets.ProtocolType.Tcp);
                        server.Bind(this.myServer);
                        server.Listen(50);
                        // AcceptAsync returns false when it finished synchronously, and then it
                        // does not raise Completed, so the handler is called directly.
                        if (!server.AcceptAsync(rxEventArgs))
                        {
                            this.OnAccept(server, rxEventArgs);
                        }
                        isListening = true;
                    }
                    catch (System.Net.Sockets.SocketException)
                    {
                        System.Threading.Thread.Sleep(5000); // try again every 5 seconds...
                    }
                }

                // Accepts are handled by OnAccept through the Completed event; this thread only
                // waits for Stop to move check away from 2.
                while (this.check == 2)
                {
                    System.Threading.Thread.Sleep(100); // just wait
                }

                if (server != null)
                {
                    server.Close();
                }

                // Setting 0 tells Stop that the listening socket is closed. An exception anywhere
                // above is swallowed by the outer catch without reaching this line, and Stop then
                // waits out its full five seconds.
                this.check = 0;
            }
            catch (System.Exception)
            {
            }
        }

        /// <summary>
        /// Records each connected accepted socket and immediately starts the next accept with the
        /// same event args. Once check drops below 2 it returns without re-arming, which ends the
        /// accept chain.
        /// </summary>
        public void OnAccept(object sender, System.Net.Sockets.SocketAsyncEventArgs ev)
        {
            try
            {
                if (this.check < 2)
                {
                    return;
                }

                var server = (System.Net.Sockets.Socket) sender;
                if (ev.AcceptSocket.Connected)
                {
                    this.nConnections++;

                    var psReceiver = new PageSocket();
                    psReceiver.socket = ev.AcceptSocket;

                    lock (this.listReceivers)
                    {
                        this.listReceivers.Add(psReceiver);
                    }
                }

                // The reused SocketAsyncEventArgs must have AcceptSocket cleared so the next
                // accept creates a fresh socket instead of reusing the one just stored.
                ev.AcceptSocket = null;
                // A synchronous completion recurses into OnAccept, since Completed is not raised
                // in that case.
                if (!server.AcceptAsync(ev))
                {
                    this.OnAccept(server, ev);
                }
            }
            catch (System.Exception)
            {
            }
        }
    }
}
