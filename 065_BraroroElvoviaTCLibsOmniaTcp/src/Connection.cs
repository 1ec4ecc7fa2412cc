using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Net;
using System.Net.Sockets;
using System.Text;
using Braroro.Elvovia.TC.Libs.Abstractions.Logging;
using Braroro.Elvovia.TC.Libs.OmniaTcp.Sockets;
using Braroro.Elvovia.TC.Libs.OmniaTcp.Utils;

namespace Braroro.Elvovia.TC.Libs.OmniaTcp
{
    /// <summary>
    /// Implementation of Connection class. A Connection instance manages a socket related to a connections.
    /// </summary>
    [ExcludeFromCodeCoverage]
    [SuppressMessage("Style", "IDE0063:Use simple 'using' statement", Justification = "<Pending>")]
    public class Connection
    {
        /// <summary>
        /// Timeout and Alive are in seconds; zero or less disables the receive timeout or the
        /// keep-alive.
        /// </summary>
        public int  Timeout;
        public int  Alive;
        public bool Text                            = false;
        private DateTime tLastRecv                  = DateTime.Now;
        private DateTime tLastSend                  = DateTime.Now;

        /// <summary>
        /// State letters used by the Check methods: 'A' create socket, 'B'/'E'/'F' socket-level
        /// states, 'C' connected, 'w' waiting for a send, 'z' error, 'G' close.
        /// </summary>
        public char Status                          = 'A';
        private int CharAttesi                      = 0;
        public byte[] m_vRecv;
        public int m_nRecv                          = 0;
        public int ContaUP                          = 0;
        private bool bPushMailError                 = false;
        private DateTime TimeStart;
        private TimeSpan TimeOut;

        public bool CheckPortaPeer { get; set; } = true;

        public SocketBase socket;
        public string Alias { get; set; }
        public IPEndPoint EndPoint { get; set; }
        public IPAddress IpAddress { get; set; }
        public string StrIpAddress { get; set; }
        public int Port { get; set; }
        public int Mail { get; set; }               = -1;
        public int Stx                              = -1;
        public int Etx                              = -1;
        public Protocol Protocol { get; set; }
        public IPC Ipc { get; set; }
        public bool Naked { get; set; }
        public ConnectionType Type { get; set; }

        public List<string> listLog = new();

        public int R { get; set; }                  = 0;
        public int ROK { get; set; }                = 0;
        public int W { get; set; }                  = 0;
        public int WOK { get; set; }                = 0;
        public int KO { get; set; }                 = 0;

        // MM = Moment Max
        public int[] MMIn;
        public int[] MMOut;
        private int MMIntervalli;
        public float MMMediaIn { get; private set; } = 0;
        public float MMMediaOut { get; private set; } = 0;
        private DateTime MMLastShift                = DateTime.MinValue;

        private char cLastState = ' ';

        /// <summary>
        /// Initializes a new Connection instance.
        /// </summary>
        ///
        /// <param name="father">
        /// Reference to the Ipc that manages the connection.
        /// </param>
        /// <param name="processo">
        /// A genericp Processso that describes the remote entity.
        /// </param>
        /// <param name="bufferSize">
        /// The size of socket data buffer.
        /// </param>
        public Connection(IPC father, Processo processo, int bufferSize = 2048)
        {
            Ipc = father;
            Alias = processo.Name;
            IpAddress = processo.IPAddress;
            Port = processo.Port;
            this.Protocol = processo.Protocol;
            this.Naked = processo.Naked;
            // The field initializer runs first, so the buffer is never smaller than 2048: asking
            // for 1024 gives 2048, 4096 gives 4096.
            this.bufferSize = Math.Max(this.bufferSize, bufferSize);
            m_vRecv = new byte[this.bufferSize];

            if (IpAddress is null)
            {
                IpAddress = IPAddress.Any;
                StrIpAddress = "Any address";
                Status = 's';
            }
            else
            {
                StrIpAddress = IpAddress.ToString();
                Status = 'A';
            }

            // Correzione configurazione: se l'indirizzo è Any e la porta è zero, la connessione è dichiarata di server.
            Type = processo.Hierarchy switch
            {
                ConnectionHierarchy.Server => ConnectionType.Server,
                ConnectionHierarchy.Client => ConnectionType.Client,
                _ => HoIPMaggiore()
            };
            // Allocates the MM arrays; SplitMsg and MMShifta index them, so this must run in the
            // constructor.
            ClearInfo();
        }

        ~Connection()
        {
            CloseSocket();
        }

        /// <summary>
        /// Initializes required objects and resets some counter.
        /// </summary>
        public void ClearInfo()
        {
            KO = 0;
            W = 0;
            WOK = 0;
            R = 0;
            ROK = 0;
            CharAttesi = 0;
            m_nRecv = 0;

            // Six 10-second slots: slot 0 collects the current interval, slots 1..5 feed the
            // averages.
            MMIntervalli = 6;
            MMIn = new int[MMIntervalli];
            MMOut = new int[MMIntervalli];

            var tOra = DateTime.Now;
            int j;
            for (j = MMIntervalli - 1; j >= 0; j--)
            {
                MMIn[j] = 0;
                MMOut[j] = 0;
            }

            MMLastShift = tOra;
            MMMediaIn = 0;
            MMMediaOut = 0;
        }

        /// <summary>
        /// Forms a message from a byte buffer.
        /// </summary>
        ///
        /// <param name="bytesRead">
        /// The dimension of the buffer.
        /// </param>
        public void SplitMsg(int bytesRead)
        {
            string name;

            if (Type != ConnectionType.Client && Type != ConnectionType.Server)
            {
                Logger.Warn("GetMessage unexpected");
                return;
            }

            var buffer = socket.Buffer;

            lock (m_vRecv)
            {
                for (var j = 0; j < bytesRead; j++)
                {
                    // m_nRecv = numero di caratteri memorizzati per la richiesta corrente, inizialmente = 0
                    //           Incrementato ad ogni carattere.
                    // CharAttesi = Numero di caratteri della richiesta corrente, inizialmente = 0
                    //              E' impostato alla ricezione del carattere iniziale
                    // bytesRead = numero di caratteri ricevuti a questo evento.
                    if (CharAttesi == 0)
                    {
                        if (Naked)
                        {
                            // Naked messages carry no header, so everything stored plus this whole
                            // read becomes one message; each receive event delivers at most one
                            // message.
                            CharAttesi = m_nRecv + bytesRead;
                        }
                        else
                        {
                            if (Stx != -1)
                            {
                                if (buffer[j] != Stx)
                                {
                                    while (j < bytesRead && buffer[j] != Stx)
                                    {
                                        j++;
                                    }

                                    TraceMsg(buffer, 0, j);
                                    Logger.Trace(j + " B discarded waiting for start byte STX");
                                    // The STX, the length byte and at least one more byte must all
                                    // be in this read; otherwise the rest of the read is dropped
                                    // and the search for STX restarts on the next event.
                                    if (j + 2 >= bytesRead)
                                    {
                                        break; // manca il primo carattere
                                    }
                                }
                                // Moves from the STX to the length byte.
                                j++;
                                if (j >= bytesRead)
                                {
                                    break; // manca il carattere di lunghezza
                                }
                            }

                            // The length byte is stored in m_vRecv[0] and counts itself: a length
                            // of 10 means the length byte plus 9 more bytes.
                            CharAttesi = buffer[j];

                            // A seconda del protocollo di comunicazione usato, la dimensione di un messaggio è
                            // rappresentata da un solo carattere o da due.
                            // Nel primo caso il secondo carattere ricevuto corrisponde ad un indirizzo (TO o FROM)
                            // nel secondo caso corrisponde alla seconda parte (high order) della dimensione.
                            if (j + 1 < bytesRead && buffer[j + 1] < 32)
                            {
                                // A second byte below 32 is the high-order length byte, e.g. 0x05
                                // 0x01 gives 5 + 256 = 261.
                                CharAttesi += buffer[j + 1] * 256;
                            }

                            if (Stx != -1)
                            {
                                // quando si attiva lo START CHAR, l'applicazione comprende nel conteggio
                                // anche tale CHAR che non deve quindi essere considerato.
                                CharAttesi--;
                            }

                            // Restarts storage so the length byte lands at index 0, where the
                            // header parsing below expects it.
                            m_nRecv = 0;
                        }
                    }

                    // se il buffer della richiesta corrente è pieno, salta, così aggiorna lo stato (se no rimane allocato).
                    if (m_nRecv >= bufferSize)
                    {
                        // il byte è scartato ma conta nella lunghezza: il resto del messaggio non è letto come intestazione.
                        if (++m_nRecv >= CharAttesi)
                        {
                            // An oversized message still counts in R but never reaches a mailbox.
                            R++;
                            Logger.Trace($"GetMessage buffer overrun. m_nRecv {m_nRecv}, m_bufferSize {bufferSize}, CharAttesi {CharAttesi}");
                            m_nRecv = 0;
                            CharAttesi = 0;
                        }
                        continue;
                    }

                    m_vRecv[m_nRecv++] = buffer[j];

                    // quando il numero di carataeri nel buffer corrispondono con quelli della richiesta, abbiamo il messaggio!
                    if (CharAttesi != m_nRecv)
                    {
                        continue;
                    }


                    // abbiamo un messaggio intero, mittente e destinatario sono anche nel msg[0] e msg[1].
                    this.R++;
                    // Only complete messages refresh tLastRecv, so the receive timeout in Check
                    // ignores partial frames.
                    tLastRecv = DateTime.Now;
                    if (!Naked)
                    {
                        var mex = new byte[CharAttesi];
                        var lmsg = CharAttesi;
                        int offset;

                        // prima determina il mittente per determinare la mailbox
                        if (lmsg > 1 && m_vRecv[1] < 32)
                        {
                            name = "ROUTER";
                            offset = 2;
                        }
                        else
                        {
                            // Otherwise a fixed-width name field follows the single length byte;
                            // the payload offset uses the same width as the name.
                            var len_mitt_dest = TcpMail.LengthProcessName;

                            if (!CheckPortaPeer)
                            {
                                // Le ultime due cifre sono la porta, che non va considerata.
                                len_mitt_dest -= 2;
                            }

                            // ma attento che c'e' anche la possibilita' che i caratteri siano 0 alla fine, che ovviamente non sono compresi nel nome
                            var buff = new byte[len_mitt_dest + 1];
                            for (var j1 = 0; j1 < len_mitt_dest && 1 + j1 < lmsg; j1++)
                            {
                                if (m_vRecv[1 + j1] == 0)
                                {
                                    // in mitt_dest ci potrebbero essere dei caratteri 0 se la porta non è a 4 cifre. Meglio fermarsi al primo carattere 0.
                                    break;
                                }
                                buff[j1] = m_vRecv[1 + j1];
                            }
                            name = new ASCIIEncoding().GetString(buff).Trim(new[] { '\0' });
                            offset = 1 + len_mitt_dest;
                        }

                        // bisogna eliminare il dest e il mitt dalla msg da mettere nella mailbox
                        // in piu' c'e' il prefisso finale da togliere
                        if (lmsg > offset)
                        {
                            for (var j1 = 0; offset + j1 < lmsg; j1++)
                            {
                                mex[j1] = m_vRecv[offset + j1];
                            }

                            if (Etx != -1)
                            {
                                if (lmsg > 2 && m_vRecv[lmsg - 1] != Etx)
                                {
                                    // The last stored byte is not ETX, so bytes in this read up to
                                    // the next ETX are discarded.
                                    var start = j;
                                    while (j < bytesRead && buffer[j] != Etx)
                                    {
                                        j++;
                                    }

                                    m_nRecv--; // flush msg last char
                                    TraceMsg(buffer, start, j - start);
                                    Logger.Trace(j - start + " B discarded waiting for terminator byte ETX");
                                    // No ETX in this read: the message is dropped, counted in R
                                    // again, and parsing restarts.
                                    if (j == bytesRead)
                                    {
                                        this.R++;
                                        m_nRecv = 0;
                                        CharAttesi = 0;
                                        break;
                                    }
                                }
                                // The last stored byte is left out of the delivered length whether
                                // or not it was the terminator.
                                lmsg--;
                            }

                            if (lmsg > offset)
                            {
                                var mailBox = Ipc.MailBox.ChiMail(name);
                                if (mailBox >= 0)
                                {
                                    var sendt = Ipc.MailBox.Send(mailBox, lmsg - offset, mex);
                                    if (sendt >= 0)
                                    {
                                        // Only the first failure in a run is logged; the next
                                        // successful push re-enables the warning.
                                        bPushMailError = false;
                                        this.ROK++;
                                    }
                                    else if (!this.bPushMailError)
                                    {
                                        bPushMailError = true;
                                        Logger.Warn($"GetMessage Error in Push_MAIL({name}): {sendt}");
                                        Logger.Trace(Ipc.MailBox.TraceMailboxAllocationStatus());
                                    }
                                }
                                else
                                {
                                    Logger.Warn($"GetMessage unknown mailbox <{name}>");
                                }
                            }
                        }
                    }
                    // Counts every completed message in the current 10-second slot, including ones
                    // with no mailbox or a failed push.
                    MMIn[0]++;
                    this.CharAttesi = 0;
                }
            }

            TraceMsg(buffer, 0, bytesRead);
            // Any received data marks the connection as connected, even when no message was
            // completed.
            Status = 'C';
        }

        /// <summary>
        /// Send given buffer device related socket by this connection.
        /// </summary>
        ///
        /// <param name="buffer">
        /// Buffer to send.
        /// </param>
        /// <param name="dim">
        /// The buffer dimension
        /// </param>
        public void PutMessaggio(byte[] buffer, int dim)
        {
            if (socket == null)
            {
                return;
            }

            Status = 'w'; // inizio stato attesa send
            // A one-second send deadline; CheckServer and CheckClient move to 'z' if the status is
            // still 'w' after it.
            RiarmaTimer(1);

            if (dim > 0)
            {
                // A send also refreshes tLastRecv, so outgoing traffic postpones the receive
                // timeout as well.
                tLastSend = tLastRecv = DateTime.Now;
            }

            TraceMsg(buffer, 0, dim, false); // monitoring
            try
            {
                socket.BeginSend(buffer, 0, dim, SocketFlags.None); // invia
            }
            catch (Exception e)
            {
                Ipc.Error.Code = 1202;
                Logger.Warn($"SendMessage error: {e.Message}", e);
                // 'z' makes the next Check close the socket.
                Status = 'z';
            }
        }

        /// <summary>
        /// Calculate MM (Moment Max) by shifting values.
        /// </summary>
        public void MMShifta()
        {
            int j;

            var tOra = DateTime.Now;
            const int seconds = 10;
            var iInterval = new TimeSpan(0, 0, 0, seconds, 0);

            // Calcola dove posizionarsi
            if (tOra - MMLastShift < iInterval)
            {
                // Shifts at most once per 10 seconds; a longer gap still shifts only one slot.
                return;
            }

            // Shifta gli elementi
            for (j = MMIntervalli - 1; j > 0; j--)
            {
                MMIn[j] = MMIn[j - 1];
                MMOut[j] = MMOut[j - 1];
            }

            MMIn[0] = 0;
            MMOut[0] = 0;

            // Calcola la media
            MMLastShift = tOra;
            float iTotIN = 0, iTotOUT = 0;
            for (j = 1; j < MMIntervalli; j++)
            {
                iTotIN += MMIn[j];
                iTotOUT += MMOut[j];
            }

            // Rate per second over the five full slots (50 s), e.g. 100 messages gives 100 / 50 =
            // 2.
            MMMediaIn = iTotIN / ((MMIntervalli - 1) * seconds);
            MMMediaOut = iTotOUT / ((MMIntervalli - 1) * seconds);
        }

        /// <summary>
        /// Calculate hash of givendocket configuration.
        /// </summary>
        ///
        /// <param name="ipa">
        /// IP address in IPv4.
        /// </param>
        /// <param name="port">
        /// Port number.
        /// </param>
        ///
        /// <returns>
        /// Unique hash computed as IP+Port.
        /// </returns>
        public ulong HashAddrPort(IPAddress ipa, int port)
        {
            var ipv4 = ipa.GetAddressBytes();
            ulong HashAddr = 0;
            // Only the first four address bytes are read, so IPv6 addresses that share them hash
            // alike.
            for (var i = 0; i < 4; i++)
            {
                HashAddr = (HashAddr << 8) | ipv4[i];
            }

            ulong HashPort = (uint)port;
            HashAddr = HashAddr << 32;
            HashPort = HashAddr | HashPort;
            return HashPort;
        }

        /// <summary>
        /// Determines whether the remote entity should listen as server or connect to ours one.
        /// </summary>
        ///
        /// <remarks>
        /// Entity with the greater IP/Port pair becomes the server.
        /// </remarks>
        ///
        /// <returns>
        /// Remote entity description as one of Listen, Server or Client.
        /// </returns>
        public ConnectionType HoIPMaggiore()
        {
            // With no usable peer address or port, only this side can listen.
            if (IpAddress.Equals(IPAddress.Any) || Port == 0)
            {
                return ConnectionType.Server;
            }

            // Ipc.Process must already be set when the hierarchy is not given explicitly.
            var localHash = HashAddrPort(Ipc.Process.IPAddress, Ipc.Process.Port);
            var remoteHash = HashAddrPort(IpAddress, Port);

            if (localHash == remoteHash)
            {
                return ConnectionType.Listen;
            }

            // Both peers apply the same rule with the hashes swapped, so one side gets Server and
            // the other Client.
            return (localHash < remoteHash) ? ConnectionType.Server : ConnectionType.Client;
        }

        /// <summary>
        /// Closes the connection of this instance.
        /// </summary>
        public void CloseSocket()
        {
            if (socket != null)
            {
                try
                {
                    if (Type == ConnectionType.Client)
                    {
                        // The local client port is released before closing so it can be bound
                        // again.
                        Ipc.ReleasePort(((ClientSocket)socket).Port);
                    }

                    socket.Close();
                }                     
                catch (Exception e)
                {
                    Logger.Warn($"Socket Close error: {e.Message}", e);
                }
            }

            // Set even if closing throws, so the next Check rebuilds the socket from scratch.
            Status = 'A';
        }

        /// <summary>
        /// Checks the state of the connection.
        /// </summary>
        ///
        /// <remarks>
        /// It should be invoked periodically.
        /// </remarks>
        public void Check()
        {
            if (Status == 'C')
            {
                if (Timeout > 0 && tLastRecv.AddSeconds(Timeout) < DateTime.Now)
                {
                    Status = 'z';
                }

                // Keep-alive: an empty message to the peer once Alive seconds pass without a send.
                if (Alive > 0 && tLastSend.AddSeconds(Alive) <= DateTime.Now)
                {
                    // Ping P2P
                    Ipc.SendData(null, 0, Alias, "");
                    tLastSend = DateTime.Now;
                }
            }
            else if (Status != 'w')
            {
                // While not connected and not sending, both timestamps follow the clock, so the
                // timers start from the moment of connection.
                tLastSend = tLastRecv = DateTime.Now;
            }

            var statusChange = true;

            switch (Type)
            {
                case ConnectionType.Server:
                    CheckServer();
                    break;

                case ConnectionType.Client:
                    CheckClient();
                    // Client create/bind states repeat every second while the peer is down, so
                    // those changes are not logged.
                    statusChange = !(Status == 'A' || Status == 'B' || Status == 'M' || cLastState == 'M');
                    break;

                case ConnectionType.Listen:
                    CheckListen();
                    break;

                case ConnectionType.None:
                    break;
            }

            if (cLastState != Status)
            {
                // Every send toggles between 'C' and 'w'; logging those would flood the trace.
                if (cLastState == 'w' && Status == 'C') //inizio stato attesa send
                {
                    statusChange = false;
                }

                if (cLastState == 'C' && Status == 'w') // fine stato attesa send
                {
                    statusChange = false;
                }

                if (statusChange)
                {
                    Logger.Trace(this.StatusString());
                }

                cLastState = Status;
            }
        }

        private readonly int bufferSize = 2048;

        /// <summary>
        /// Check Connection instance with ConnectionType == Listen.
        /// </summary>
        public void CheckListen()
        {
            switch (Status)
            {
                case 'G':
                    // 'z' then 'G' then 'A': a failed listener takes three Check calls before it
                    // is created again.
                    CloseSocket();
                    return;

                case 'A':
                    try
                    {
                        ClearInfo();
                        var sock = new ListeningSocket(this);
                        var ipAddr = new IPEndPoint(IpAddress, Port);

                        sock.Bind(ipAddr);
                        EndPoint = ipAddr;
                        socket = sock;
                        Status = 'B';
                    }
                    catch (Exception e)
                    {
                        Ipc.Error.Code = 1005;
                        Status    = 'z';
                        Logger.Error($"{this} | ListeningSocket Init error: {e.Message}", e);
                    }

                    break;

                case 'z':
                    RiarmaTimer(5);
                    Status = 'G';
                    break;

                case 'B':
                case 'E':
                case 'F':
                    ((ListeningSocket)socket).Check();
                    break;
            }
        }

        /// <summary>
        /// Check Connection instance with ConnectionType == Server.
        /// </summary>
        public void CheckServer()
        {
            switch (Status)
            {
                case 'C':
                    // Esamina le richieste in attesa per questo socket
                    int lunghezza;
                    do
                    {
                        byte[] msg;
                        lunghezza = Ipc.MailBox.ReadFirst(Mail, out msg);
                        if (lunghezza <= 0)
                        {
                            // In a do-while, continue jumps to the condition, so an empty mailbox
                            // ends the loop.
                            continue;
                        }
                        // All queued messages are sent in one call, although each send sets 'w'.
                        PutMessaggio(msg, lunghezza);
                        W++;
                    } while (lunghezza > 0);
                    break;

                case 'w':
                    if (TOScaduto())
                    {
                        Status = 'z';
                        Logger.Warn($"{this} | TimeOut Send");
                    }
                    break;

                case 'z':
                    RiarmaTimer(5);
                    Status = 'G';
                    break;

                case 'G':
                    CloseSocket();
                    break;

                case 'B':
                case 'E':
                case 'F':
                    // A server-side connection in any socket-level state is torn down.
                    Status = 'z';
                    break;
            }
        }

        /// <summary>
        /// Check Connection instance with ConnectionType == Client.
        /// </summary>
        public void CheckClient()
        {
            switch (Status)
            {
                case 'C':
                    // Esamina le richieste in attesa per questo socket
                    int lunghezza;
                    do
                    {
                        byte[] msg;
                        lunghezza = Ipc.MailBox.ReadFirst(Mail, out msg);
                        if (lunghezza <= 0)
                        {
                            continue;
                        }
                        PutMessaggio(msg, lunghezza);
                        W++;
                    } while (lunghezza > 0);
                    break;

                case 'w':
                    if (TOScaduto())
                    {
                        Status = 'z';
                        Logger.Trace($"{this} | TimeOut Send");
                    }
                    break;

                case 'z':
                    RiarmaTimer(5);
                    Status = 'G';
                    break;

                case 'G':
                    CloseSocket();
                    break;

                case 'A':
                    try
                    {
                        ClearInfo();
                        var sock = new ClientSocket(this, bufferSize);
                        sock.Bind();
                        socket = sock;
                        Status = 'B';
                        Logger.Debug($"{this} | Bind port {Port} OK"); //Don't write on a file each second..
                    }
                    catch (Exception e)
                    {
                        Logger.Error($"{this} | {e.Message}", e);
                        // The status stays 'A', so creation is retried on the next Check.
                        Ipc.Error.Code = 1002;
                    }

                    break;

                case 'B':
                case 'E':
                case 'F':
                    if (socket != null)
                    {
                        ((ClientSocket)socket).Check();
                    }

                    break;
            }
        }

        /// <summary>
        /// Writes a common-formatted trace of bytes that formed a message.
        /// </summary>
        ///
        /// <param name="buffer">
        /// Buffer with the given message.
        /// </param>
        /// <param name="from">
        /// The index in the buffer of the first byte to print.
        /// </param>
        /// <param name="dim">
        /// The number of bytes to print.
        /// </param>
        /// <param name="io">
        /// Whether or not to add << as output prefix if true or >> is false.
        /// </param>
        private void TraceMsg(byte[] buffer, int from, int dim, bool io = true)
        {
            var tmp = io ? "<<" : ">>";

            int i;
            int max = 0;

            // Protocollo MODBUS non va considerato!
            if (Naked)
            {
                // Naked messages have no header, so every byte is printed in hex.
                i = 0;
            }
            else if (buffer[from + 1] < 32)
            {
                // Carattere indirizzo
                i = 2;
            }
            else
            {
                i = 1;

                // MITT + DEST + 4 = 13 BYTES
                max = 13;
                // Two header bytes fewer, matching the shorter name width used in SplitMsg.
                if (!CheckPortaPeer)
                {
                    max -= 2;
                }
            }

            // Traccia messaggio
            while (i < dim)
            {
                if (Text || (i < max))
                // se non e' un messaggio di testo ma com'e' garbage lo traccio come testo, solo i primi 13 caratteri perche' oltre sono sicuramente garbage
                {
                    if (buffer[from + i] >= 32)
                    {
                        tmp += $"{(char)buffer[from + i]}";
                    }
                    else if (buffer[from + i] == 0 && i < max)
                    {
                        // A zero inside the header jumps past the rest of the field; the i++ below
                        // lands on max.
                        i = max - 1;
                        tmp += " ";
                    }
                    else
                    {
                        tmp += $"%{buffer[from + i]}%";
                    }
                }
                else
                {
                    tmp += $" {buffer[from + i]:X2}";
                }

                i++;
            }

            Logger.Trace(tmp);
        }

        /// <summary>
        /// Checks whether or not a sending TimeOut is occurred.
        /// </summary>
        public bool TOScaduto()
        {
            // Before any RiarmaTimer call TimeStart is DateTime.MinValue and TimeOut zero, so this
            // reports expired.
            return DateTime.Now > (TimeStart + TimeOut);
        }

        /// <summary>
        /// Resets the counter.
        /// </summary>
        ///
        /// <param name="iSecondi">
        /// The new timeout in seconds.
        /// </param>
        public void RiarmaTimer(int iSecondi)
        {
            TimeStart = DateTime.Now;
            TimeOut = new TimeSpan(0, 0, 0, iSecondi, 0);
        }

        public override string ToString()
        {
            var builder = new StringBuilder()
                .Append("Connection:")
                .Append(Alias);

            if (EndPoint != null)
            {
                builder.Append(" ").Append("EndPoint").Append(":").Append(EndPoint);
            }
            if (IpAddress != null)
            {
                builder.Append(" ").Append("IpAddress").Append(":").Append(IpAddress);
            }

            return builder.ToString();
        }
    }
}
