/*
 * Bridges local mailbox messaging and per-process socket connections for one named process. Init
 * reads ipc<process>.ini beside the entry assembly and builds a Processo and a Connection for each
 * configured peer. A 100 ms timer then checks every connection, drains the TCP mailbox into each
 * peer's own mailbox with that peer's framing, and refreshes the monitor page. SendData writes
 * outgoing messages into the TCP mailbox for the timer to route, while ReceiveData reads the
 * router mailbox or takes bytes buffered on naked connections. A file watcher rereads the ini file
 * when it changes, and Close stops the timer before closing sockets.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.NetworkInformation;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Timers;

using Braroro.Elvovia.TC.Libs.Abstractions.Logging;
using Braroro.Elvovia.TC.Libs.OmniaTcp.Config;
using Braroro.Elvovia.TC.Libs.OmniaTcp.Utils;

using Timer = System.Timers.Timer;

namespace Braroro.Elvovia.TC.Libs.OmniaTcp
{
    /// <summary>
    /// Implements IIPC; call Close or Dispose to stop the timer, the file watcher and the monitor.
    /// </summary>
    public class IPC : IIPC, IDisposable
    {
        /// <summary>
        /// Section name used when looking up each process's address in processi.ini.
        /// </summary>
        private const string SectionName = "PROCESSI";
        private const string MailBoxRouterName = "ROUTER";
        /// <summary>
        /// Mailbox names; "TCP" also serves as the connection-type keyword that InnerSetConn
        /// matches in the ini file.
        /// </summary>
        private const string MailBoxTcpName = "TCP";

        /// <summary>
        /// Period of the IPC timer, in milliseconds.
        /// </summary>
        private const int TimerPeriod = 100;

        #region [fields]

        /// <summary>
        /// Created by SetTimer and disposed by StopTimer; null while stopped.
        /// </summary>
        private Timer timer;

        /// <summary>
        /// Count of OnTimer calls in progress; OnTimer returns early unless it raised the count to
        /// 1, and Close polls it to wait for a running tick to end.
        /// </summary>
        private volatile int timerRunning;

        /// <summary>
        /// Set by Init and cleared by Close; decides whether SetConn writes to the ini file at once
        /// or queues the request.
        /// </summary>
        private bool initialised;

        /// <summary>
        /// Handles from Postino.GetMailBox; a negative TCP handle makes Init fail with code 1007.
        /// </summary>
        private int mailBoxTcp;
        private int mailBoxRouter;

        /// <summary>
        /// Known processes; Init adds the local process first, so index 0 is the local one until
        /// FreeListe clears the list.
        /// </summary>
        private readonly List<Processo> processes = new List<Processo>();

        /// <summary>
        /// SetConn requests (alias, protocol, options) made before Init; they are replayed against
        /// Init's ini file and then cleared.
        /// </summary>
        private readonly List<ValueTuple<string, string, string>> setConn = new List<ValueTuple<string, string, string>>();

        /// <summary>
        /// Port offsets from Process.Port handed out by NextPort, indexed 1 to 19; index 0 is not
        /// used.
        /// </summary>
        private readonly bool[] portsInUse = new bool[20];

        /// <summary>
        /// Size of each receive buffer given to connections and reallocated by ReceiveData.
        /// </summary>
        private readonly int bufferSize = 2048;

        /// <summary>
        /// Monitor listener started on Process.Port + 1; it reads strPage0, which is rebuilt on
        /// every timer tick.
        /// </summary>
        private readonly MonitorSocket monitor = new MonitorSocket();

        private readonly Random random = new Random();

        /// <summary>
        /// Guards ReadProcessConfig so that Init and watcher-driven rereads do not run it at the
        /// same time.
        /// </summary>
        private readonly object lockObj = new object();

        /// <summary>
        /// Watches the process ini file and triggers ReadProcessConfig when it changes.
        /// </summary>
        private readonly FileSystemWatcher watcher = new FileSystemWatcher();

        #endregion [fields]

        /// <summary>
        /// A buffer size below 2048 is raised to 2048, so IPC(1024) uses 2048 and IPC(4096) uses
        /// 4096. The monitor is given a back-reference to this instance.
        /// </summary>
        public IPC(int bufferSize = 2048)
        {
            this.bufferSize = Math.Max(this.bufferSize, bufferSize);

            for (int i = 0; i < this.portsInUse.Length; i++)
            {
                this.portsInUse[i] = false;
            }

            this.monitor.ipc = this;
        }

        public List<Connection> Connections { get; } = new List<Connection>();

        public Processo Process { get; private set; }

        public bool NoDelay { get; private set; }

        public Postino MailBox { get; } = new Postino();

        public SpxError Error { get; } = new SpxError();

        /// <summary>
        /// Returns false with Error.Code 1006 when ipc&lt;process&gt;.ini is missing beside the
        /// entry assembly, with the config error code when reading fails, or with 1007 when the TCP
        /// mailbox cannot be opened.
        /// </summary>
        public bool Init(string process)
        {
            // Set before anything else, so SetConn calls made from here on write straight to the
            // ini file instead of queuing.
            this.initialised = true;

            this.Error.Code = 0;

            string dir = Path.GetDirectoryName(Assembly.GetEntryAssembly().Location);
            string initFile = Path.Combine(dir, "ipc" + process + ".ini");

            this.Error.IniFile = initFile;

            if (!File.Exists(initFile))
            {
                this.Error.Code = 1006;
                return false;
            }

            this.Process = new Processo(process, Protocol.Tcp);
            this.Error.Process = process;

            // Added first so that RemoveChangedProc, which starts at index 1, never drops the
            // local process.
            this.processes.Add(this.Process);

            this.mailBoxRouter = this.MailBox.GetMailBox(MailBoxRouterName);

            // Queued SetConn requests are appended to the ini file before it is read, so the read
            // below already sees those peers.
            foreach (var item in this.setConn)
            {
                this.InnerSetConn(initFile, item);
            }

            this.setConn.Clear();

            // A positive return, such as 1007 for a peer mailbox that cannot be opened, becomes
            // the error code; address failures set Error.Code directly during the read.
            int nRet = this.ReadProcessConfig(initFile);
            if (nRet > 0)
            {
                this.Error.Code = nRet;
            }

            if (this.Error.HasError)
            {
                this.FreeListe();
                return false;
            }

            this.mailBoxTcp = this.MailBox.GetMailBox(MailBoxTcpName);
            if (this.mailBoxTcp < 0)
            {
                this.Error.Code = 1007;
                this.FreeListe();
                return false;
            }

            if (this.Error.Code > 0)
            {
                this.FreeListe();
            }
            else
            {
                // The monitor listens one port above the local process port.
                this.monitor.Start(this.Process.Port + 1);
            }

            this.SetTimer();

            // Only changes to this one file raise events; each event rereads the peer list and
            // addresses and ignores the return code.
            this.watcher.Path = Path.GetDirectoryName(initFile);
            this.watcher.Filter = Path.GetFileName(initFile);
            this.watcher.Changed += (sender, e) =>
            {
                this.ReadProcessConfig(initFile);
            };
            this.watcher.EnableRaisingEvents = true;

            return !this.Error.HasError;
        }

        /// <summary>
        /// Splits process on ',' or ';' and skips empty names and "broadcast"; for example
        /// "a;;b,broadcast" yields a and b. Before Init each name is queued and initFile is not
        /// kept. After Init each name is written at once, and the result of the last write, 0 or
        /// -1, is returned.
        /// </summary>
        public int SetConn(string initFile, string process, string protocol, string options = "")
        {
            int retcode = 0;
            var items = process.Split(new char[] { ',', ';' });
            foreach (var item in items)
            {
                if (item == string.Empty || item == "broadcast")
                {
                    continue;
                }

                if (this.initialised)
                {
                    retcode = this.InnerSetConn(initFile, new ValueTuple<string, string, string>(item, protocol, options));
                }
                else
                {
                    this.setConn.Add(new ValueTuple<string, string, string>(item, protocol, options));
                }
            }

            return retcode;
        }

        /// <summary>
        /// Logs the current error, if any, then forgets all connections and processes; it does not
        /// close sockets itself, which is why Close closes them first.
        /// </summary>
        private void FreeListe()
        {
            if (this.Error.HasError)
            {
                Logger.Warn(this.Error.ToString());
            }

            this.Connections.Clear();
            this.processes.Clear();
        }

        /// <summary>
        /// random.Next(1, 19) picks a start offset from 1 to 18, then the loop scans upward to 19
        /// for a free slot; if none is free there, it wraps and scans from 1 up to the start. For
        /// example, start 5 with 5 and 6 in use marks 7 and returns Process.Port + 7.
        /// </summary>
        public int NextPort()
        {
            int num = this.random.Next(1, 19);
            int i;
            for (i = num; i <= 19 && this.portsInUse[i]; i++)
            {
            }

            if (i == 20)
            {
                i = 1;
                for (; i < num && this.portsInUse[i]; i++)
                {
                }
            }

            this.portsInUse[i] = true;
            return this.Process.Port + i;
        }

        /// <summary>
        /// Turns the absolute port back into an offset; ports outside Process.Port + 1 to + 19 are
        /// ignored.
        /// </summary>
        public void ReleasePort(int port)
        {
            port -= this.Process.Port;
            if (port >= 1 && port < 20)
            {
                this.portsInUse[port] = false;
            }
        }

        /// <summary>
        /// Drains the TCP mailbox that SendData fills and routes each message to the mailbox of the
        /// TCP connection whose alias matches the Name field, framed for that peer. Messages
        /// shorter than 112 bytes are dropped, and unknown or unconnected destinations are logged
        /// and skipped.
        /// </summary>
        public void ClearTcp()
        {
            int nLen;
            var tcpMail = new TcpMail();
            while (true)
            {
                nLen = this.MailBox.ReadFirst(this.mailBoxTcp, out tcpMail.Buffer);
                if (nLen <= 0)
                {
                    break;
                }

                if (nLen >= 112)
                {
                    bool found = false;
                    Connection item = null;

                    tcpMail.FillData();
                    // The name is ASCII and NUL-padded to its fixed width, so trailing zeros are
                    // trimmed before comparing it with aliases.
                    string data = new ASCIIEncoding().GetString(tcpMail.Name);
                    data = data.TrimEnd('\0');
                    for (int i = 0; !found && i < this.Connections.Count; i++)
                    {
                        item = this.Connections[i];
                        if (item.Alias == data && item.Protocol == Protocol.Tcp)
                        {
                            found = true;
                        }
                    }

                    // A destination counts as connected only with status 'C' or 'w', the same test
                    // that the broadcast branch of SendData and Info use.
                    if (!found)
                    {
                        Logger.Warn("Unknown destination process " + data);
                        continue;
                    }
                    else if (item.Status != 'C' && item.Status != 'w')
                    {
                        Logger.Warn($"{item} | End Point not connected");
                        continue;
                    }
                    else
                    {
                        var content = new byte[nLen + 3];
                        // Payload length: the mail length minus the login-name and process-name
                        // header fields.
                        int i = nLen - TcpMail.LengthLoginName - TcpMail.LengthProcessName;
                        // Naked peers get the payload with no framing.
                        if (item.Naked)
                        {
                            for (int j = 0; j < i; j++)
                            {
                                content[j] = tcpMail.Msg[j];
                            }
                        }
                        else
                        {
                            // Framed output: an optional STX byte, then a length header, the data
                            // and an optional ETX byte.
                            int start = 0;
                            if (item.Stx != -1)
                            {
                                content[start++] = (byte)item.Stx;
                            }

                            // A zero first Mail byte selects a two-byte little-endian length that
                            // counts the whole frame, STX and ETX included. For example, with STX
                            // and ETX set and a 10-byte payload, i becomes 10 + 1 + 2 = 13 and the
                            // ETX makes it 14, so bytes 1 and 2 hold 14 and 0.
                            if (tcpMail.Mail[0] == 0)
                            {
                                for (int j = 0; j < i; j++)
                                {
                                    content[start + 2 + j] = tcpMail.Msg[j];
                                }

                                i += start + 2;

                                if (item.Etx != -1)
                                {
                                    content[i++] = (byte)item.Etx;
                                }

                                content[start] = (byte)(i & 0xff);
                                content[start + 1] = (byte)(i >> 8);
                            }
                            else
                            {
                                // Otherwise a one-byte length is used, and the data is copied from
                                // the buffer starting just past the login-name field.
                                i = nLen - TcpMail.LengthLoginName + 1;
                                // Without CheckPortaPeer, the two bytes at offsets 110 and 111 are
                                // cut out of the buffer by shifting the tail left and zero-filling
                                // the end, and the length shrinks by 2.
                                if (!item.CheckPortaPeer)
                                {
                                    i -= 2;

                                    var tmp = new byte[tcpMail.Buffer.Length];
                                    for (int j = 0; j < tmp.Length; j++)
                                    {
                                        tmp[j] = 0;
                                    }

                                    for (int j = 0; j < 110; j++)
                                    {
                                        tmp[j] = tcpMail.Buffer[j];
                                    }

                                    for (int j = 112; j < tcpMail.Buffer.Length; j++)
                                    {
                                        tmp[j - 2] = tcpMail.Buffer[j];
                                    }

                                    tmp.CopyTo(tcpMail.Buffer, 0);
                                }

                                if (item.Etx != -1)
                                {
                                    content[i++] = (byte)item.Etx;
                                }

                                // Only the low byte of i is stored, so this layout carries lengths
                                // up to 255.
                                content[start] = (byte)i;
                                Array.Copy(tcpMail.Buffer, TcpMail.LengthLoginName, content, 1 + start, i - 1);
                            }
                        }

                        // Sends i bytes of the frame to the peer mailbox that ReadProcessConfig
                        // opened.
                        this.MailBox.Send(item.Mail, i, content);
                    }
                }
            }
        }

        /// <summary>
        /// Router mailbox messages take priority. Only when that mailbox is empty does it look at
        /// naked connections, taking the first one with buffered bytes from strSender, or from any
        /// naked peer when strSender is empty. If nothing is found, the non-positive result of the
        /// mailbox read is returned.
        /// </summary>
        public int ReceiveData(out byte[] pRet, string strSender)
        {
            int nLen = this.MailBox.ReadFirst(this.mailBoxRouter, out pRet);
            if (nLen > 0)
            {
                return nLen;
            }

            for (int i = 0; i < this.Connections.Count; i++)
            {
                Connection item = this.Connections[i];
                if (!item.Naked)
                {
                    continue;
                }

                if (item.Alias == strSender || strSender == string.Empty)
                {
                    if (item.m_nRecv > 0)
                    {
                        // Hands the filled buffer to the caller and gives the connection a fresh
                        // bufferSize array with its count reset, all under the lock on the old
                        // buffer.
                        lock (item.m_vRecv)
                        {
                            nLen = item.m_nRecv;
                            pRet = item.m_vRecv;
                            item.m_nRecv = 0;
                            item.m_vRecv = new byte[this.bufferSize];
                        }

                        break;
                    }
                }
            }

            return nLen;
        }

        /// <summary>
        /// For "broadcast" it sends to every connected peer (status 'C' or 'w') and returns how
        /// many of those sends returned a positive result. Otherwise it returns the result of the
        /// last alias's mailbox send, not a total.
        /// </summary>
        public int SendData(byte[] vMsg, int len, string strDest, string strMail = "")
        {
            int nRet = 0;

            if (strDest == "broadcast")
            {
                for (int j = 0; j < this.Connections.Count; j++)
                {
                    Connection connection = this.Connections[j];
                    char status = connection.Status;
                    if (status != 'C')
                    {
                        if (status != 'w')
                        {
                            continue;
                        }
                    }

                    if (this.SendData(vMsg, len, connection.Alias, strMail) > 0)
                    {
                        nRet++;
                    }
                }

                return nRet;
            }

            // Destinations may be a list separated by ',' or ';'; each alias gets its own copy of
            // the message.
            var aliases = strDest.Split(new char[] { ',', ';' });
            foreach (var alias in aliases)
            {
                if (alias == string.Empty)
                    continue;

                int i;
                // This layout is read back by ClearTcp: the alias from offset 0, strMail from
                // LengthLoginName, and the payload after both header fields.
                var buf = new byte[len + TcpMail.LengthProcessName + TcpMail.LengthLoginName];
                for (i = 0; i < alias.Length; i++)
                {
                    // Convert.ToByte throws for characters above 255, so aliases and strMail must
                    // be single-byte text.
                    buf[i] = Convert.ToByte(alias[i]);
                }

                for (i = 0; i < strMail.Length; i++)
                {
                    buf[i + TcpMail.LengthLoginName] = Convert.ToByte(strMail[i]);
                }

                i = TcpMail.LengthLoginName + TcpMail.LengthProcessName;
                for (int j = 0; j < len; j++)
                {
                    buf[i++] = vMsg[j];
                }

                // The message goes to the local TCP mailbox, and the next timer tick forwards it.
                nRet = this.MailBox.Send(this.mailBoxTcp, i, buf);
                if (nRet < 0)
                {
                    // A failed send increments the connection's W counter when the alias names a
                    // known connection.
                    Connection conn = this.GetConn(alias);
                    if (conn != null)
                    {
                        Logger.Warn($"{conn} | SendData failed: " + this.MailBox.Error(nRet));
                        conn.W++;
                    }
                }
            }

            return nRet;
        }

        /// <summary>
        /// Index 0 maps to Connections[1], which skips the local process at Connections[0]. It
        /// returns the alias with 1 if connected or 0 if not, or (null, -1) when out of range; with
        /// 3 connections, only indexes 0 and 1 are valid.
        /// </summary>
        public ValueTuple<string, int> Info(int index)
        {
            string item = null;
            int element = -1;
            index++;
            if (1 <= index && index < this.Connections.Count)
            {
                item = this.Connections[index].Alias;
                char status = this.Connections[index].Status;
                element = (status != 'C' && status != 'w') ? 0 : 1;
            }

            return new ValueTuple<string, int>(item, element);
        }

        /// <summary>
        /// Does nothing if not initialised, so a second call just returns true.
        /// </summary>
        public bool Close()
        {
            if (this.initialised)
            {
                this.initialised = false;
                this.watcher.EnableRaisingEvents = false;
                this.StopTimer();
                Logger.Debug("Close all");

                // Waits up to 50 × 30 ms = 1.5 s for a timer tick that is already running to
                // finish before the sockets are closed.
                for (int i = 0; i < 50 && this.timerRunning != 0; i++)
                {
                    Thread.Sleep(30);
                }

                for (int j = 0; j < this.Connections.Count; j++)
                {
                    Connection connection = this.Connections[j];
                    connection.Status = 'G';
                    connection.CloseSocket();
                }

                this.FreeListe();
                this.monitor.Stop();
            }

            return true;
        }

        /// <summary>
        /// Only marks the matching connections with status 'z'; returns 0 if any alias matched,
        /// otherwise -1.
        /// </summary>
        public int Close(string strAlias)
        {
            int list = -1;
            for (int j = 0; j < this.Connections.Count; j++)
            {
                Connection connection = this.Connections[j];
                if (connection.Alias == strAlias)
                {
                    connection.Status = 'z';
                    list = 0;
                }
            }

            return list;
        }

        /// <summary>
        /// Runs every TimerPeriod on a thread-pool thread, and an overlapping call undoes its
        /// increment and returns. Each tick checks and shifts every connection, forwards queued TCP
        /// mail, then rebuilds the monitor page. Exceptions are logged, and the counter is still
        /// decremented afterwards.
        /// </summary>
        private void OnTimer(object source, ElapsedEventArgs arg)
        {
            if (++this.timerRunning != 1)
            {
                this.timerRunning--;
                return;
            }

            try
            {
                for (int i = 0; i < this.Connections.Count; i++)
                {
                    Connection connection = this.Connections[i];
                    connection.Check();
                    connection.MMShifta();
                }

                this.ClearTcp();
                PageHelper.FillPage0(this.Process, this.Connections, out this.monitor.strPage0);
                this.monitor.OnTimer();
            }
            catch (Exception ex)
            {
                Logger.Error("OnTimer exception: " + ex.Message, ex);
            }

            this.timerRunning--;
        }

        /// <summary>
        /// Appends a "protocol alias options" line to the ini file unless a TCP or UDP line already
        /// names the alias, compared case-insensitively. It returns 0 in both cases and -1 when the
        /// write fails.
        /// </summary>
        private int InnerSetConn(string initFile, ValueTuple<string, string, string> info)
        {
            bool aliasListed = false;
            bool readFailed = false;
            string alias = info.Item1.ToLower();

            try
            {
                var reader = new StreamReader(initFile);
                string line;
                while ((line = reader.ReadLine()) != null)
                {
                    var separator = new char[] { ' ', '\t' };
                    // Splitting on single spaces and tabs means that two spaces after the keyword
                    // leave parts[1] empty, so such a line is not counted.
                    string[] parts = line.Split(separator);
                    if (parts.Length < 2 || parts[1] == string.Empty)
                    {
                        continue;
                    }

                    // The TCP mailbox name doubles as the TCP keyword here.
                    string flag = parts[0].ToUpper();
                    if (flag != MailBoxTcpName && flag != "UDP")
                    {
                        continue;
                    }

                    if (parts[1].ToLower() == alias)
                    {
                        aliasListed = true;
                    }
                }

                reader.Close();
            }
            catch
            {
                readFailed = true;
            }

            if (aliasListed)
            {
                return 0;
            }

            try
            {
                TextWriter writer = new StreamWriter(initFile, append: true);
                // The newline keeps the new entry off the file's last line; when the read failed,
                // for example because the file did not exist, the entry is written first.
                if (!readFailed)
                {
                    writer.Write("\n");
                }

                writer.Write(info.Item2 + " " + info.Item1 + " " + info.Item3);

                writer.Close();
            }
            catch
            {
                return -1;
            }

            return 0;
        }

        /// <summary>
        /// Each valid line other than the local process becomes a Processo. New names are added,
        /// and known ones whose IsChanged test holds are flagged Changed for removal. The others
        /// have their text, timeout, alive and framing bytes updated in place, and read errors are
        /// only logged.
        /// </summary>
        private void ReadConnectionList(string initFile)
        {
            try
            {
                var lines = File.ReadAllLines(initFile);
                var procs = lines.Select(e => new ConnectionConfig(e)).Where(e => e.IsValid && e.Name != this.Process.Name).Select(e => new Processo(e));
                foreach (Processo proc in procs)
                {
                    var item = this.processes.Where(e => e.Name == proc.Name).FirstOrDefault();
                    if (item == null)
                    {
                        this.processes.Add(proc);
                        continue;
                    }

                    if (item.IsChanged(proc))
                    {
                        item.Changed = true;
                    }
                    else
                    {
                        item.Changed = false;
                        item.Text = proc.Text;
                        item.Timeout = proc.Timeout;
                        item.Alive = proc.Alive;
                        item.Stx = proc.Stx;
                        item.Etx = proc.Etx;
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Warn("Error readind connection list ini file '" + initFile + "'. " + ex.Message);
            }
        }

        /// <summary>
        /// Resolves the address of the local process every time, and of other processes only while
        /// they are still unknown. The section comes from ./processi.ini first, then from
        /// processi.ini in the dbase directory. A failure sets Error.Code, and the remaining
        /// processes are still tried.
        /// </summary>
        private void ReadProcessAddress()
        {
            var iniFile = this.GetProcessFileIni(null);
            var localIniFile = this.GetProcessFileIni(".");
            foreach (var item in this.processes)
            {
                // True only for the local process; it is passed on to AddressHelper.TryGetAddress.
                bool unknown = item == this.Process;

                if (!unknown || item.IsUnknown)
                {
                    var section = localIniFile.GetValue(item.Name, SectionName) ?? iniFile.GetValue(item.Name, SectionName) ?? string.Empty;
                    if (AddressHelper.TryGetAddress(section, unknown, out ProcessConfig cfg, out IPAddress address, out int err, out Exception ex))
                    {
                        item.SetNetworkInfo(cfg.HostNameOrAddress, address, cfg.Port.GetValueOrDefault());
                        Logger.Debug($"IpAddress found {address}");
                        continue;
                    }
                    else
                    {
                        this.Error.Code = err;
                        if (ex != null)
                        {
                            Logger.Warn(ex.Message, ex);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Starts at 1 to keep the local process. A changed process with a connection loses its
        /// socket and both list entries, and i is stepped back so the next entry is not skipped; a
        /// later read adds the process back if the file still lists it.
        /// </summary>
        private void RemoveChangedProc()
        {
            for (int i = 1; i < this.processes.Count; i++)
            {
                var proc = this.processes[i];
                if (proc.Changed && proc.Connection != null)
                {
                    proc.Connection.CloseSocket();
                    this.Connections.Remove(proc.Connection);
                    this.processes.RemoveAt(i);
                    i--;
                }
            }
        }

        private Connection GetConn(string alias)
        {
            foreach (Connection item in this.Connections)
            {
                if (item.Alias == alias)
                {
                    return item;
                }
            }

            return null;
        }

        /// <summary>
        /// Runs only if the lock is free; a call that overlaps another returns 0 without reading.
        /// Order matters: peers are listed, then addressed, then the changed ones are dropped, and
        /// only then are connections created with the resolved addresses. Returns 1007 when a peer
        /// mailbox cannot be opened.
        /// </summary>
        private int ReadProcessConfig(string initFile)
        {
            int nRet = 0;

            if (!Monitor.TryEnter(this.lockObj))
            {
                return nRet;
            }

            try
            {
                this.ReadConnectionList(initFile);
                this.ReadProcessAddress();
                this.RemoveChangedProc();

                foreach (Processo item in this.processes)
                {
                    // Each new process gets a Connection and, except for the local one, an "IPC_"
                    // + alias mailbox that ClearTcp forwards to.
                    if (item.Connection == null)
                    {
                        item.Connection = new Connection(this, item, this.bufferSize);
                        this.Connections.Add(item.Connection);
                        if (this.Process.Name != item.Name)
                        {
                            item.Connection.Mail = this.MailBox.GetMailBox("IPC_" + item.Connection.Alias);
                            if (item.Connection.Mail < 0)
                            {
                                nRet = 1007;
                            }
                        }

                        Logger.Info($"{item.Connection} | Add process {item.Connection.IpAddress}:{item.Connection.Port}");
                    }

                    // Settings are copied on every read, so edits that did not flag the process as
                    // changed still reach the live connection.
                    item.Connection.CheckPortaPeer = item.CheckPortaPeer;
                    item.Connection.Text = item.Text;
                    item.Connection.Timeout = item.Timeout;
                    item.Connection.Alive = item.Alive;
                    item.Connection.Stx = item.Stx;
                    item.Connection.Etx = item.Etx;
                }
            }
            catch
            {
                throw;
            }
            finally
            {
                Monitor.Exit(this.lockObj);
            }

            return nRet;
        }

        private void StopTimer()
        {
            this.timer?.Stop();
            this.timer?.Dispose();
            this.timer = null;
        }

        /// <summary>
        /// Creates the auto-reset timer only once; a second call while it exists does nothing.
        /// </summary>
        private void SetTimer()
        {
            if (this.timer == null)
            {
                this.timer = new Timer(TimerPeriod);
                this.timer.Elapsed += new ElapsedEventHandler(OnTimer);
                this.timer.AutoReset = true;
                this.timer.Enabled = true;
            }
        }

        /// <summary>
        /// A null dir falls back to the dbase environment variable, then to the current directory.
        /// </summary>
        private IniReader GetProcessFileIni(string dir)
        {
            return new IniReader(Path.Combine(dir ?? Environment.GetEnvironmentVariable("dbase") ?? ".", "processi.ini"));
        }

        public override string ToString()
        {
            var builder = new StringBuilder();

            builder.Append(this.Process?.ToString() ?? "Process <null>");

            if (this.Error.HasError)
            {
                builder.Append(" ").Append("Error").Append(":").Append(this.Error.ToString());
            }

            return builder.ToString();
        }

        #region [IDisposable impl]

        /// <summary>
        /// The finalizer path does nothing; Close and disposing the watcher happen only when called
        /// from Dispose.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                this.Close();
                this.watcher.Dispose();
            }
        }

        public void Dispose()
        {
            this.Dispose(disposing: true);
            GC.SuppressFinalize(this);
        }

        ~IPC()
        {
            this.Dispose(disposing: false);
        }

        #endregion [IDisposable impl]
    }
}
