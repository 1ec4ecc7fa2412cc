/*
 * Models one TCP link between this process and a peer, driven as a state machine held in the
 * Status character. The owner calls Check repeatedly: it enforces the receive timeout and
 * keep-alive, then dispatches on Type to CheckClient, CheckServer or CheckListen, which create the
 * socket, move outgoing mail from ipc.Postino into PutMessaggio, and turn errors into a 5-second
 * timer, a close and a rebuild. Incoming bytes reach SplitMsg from the socket's receive callback;
 * it reassembles length-prefixed frames in m_vRecv and posts each payload to the mailbox named in
 * its header. Type is fixed in the constructor, by HoIPMaggiore when no hierarchy is forced.
 */
using System;
using System.Collections.Generic;
using System.Text;

using System.Net;
using System.Net.Sockets;

namespace Braroro.Italia.TC.Libs.OmniaTcp
{
    public class Connessione : IConnessione
    {
        #region Costanti
        /// <summary>
        /// Status values; ClientSocket writes and tests the same characters as literals, so they
        /// must stay in step with these.
        /// </summary>
        public const char CON_OK = 'C';
        public const char CON_Connecting = 'M';
        public const char CON_Error = 'z';
        public const char CON_Failed = 'F';
        public const char CON_Down = 'D';
        public const char CON_Closing = 'Z';
        public const char CON_Listening = 'L';
        public const char CON_NoSocket = 'A';
        public const char CON_Created = 'B';
        public const char CON_ToClose = 'G';
        public const char CON_Sending = 'w'; // E' diverso da CON_OK poiche' serve fermare il ciclo Update nelle operazioni sincrone
        public const char CON_NoHost = 's';
        /// <summary>
        /// Values of Type, chosen in the constructor.
        /// </summary>
        public const int CON_Client = 0;
        public const int CON_Server = 1;
        public const int CON_Listen = 2;
        /// Gerarchia associativa 
        public const int CON_None = 3; // Dummy
        /// <summary>
        /// Values of the iGerarchia constructor argument; only GER_SERVER and GER_CLIENT force a
        /// Type, every other value falls to HoIPMaggiore.
        /// </summary>
        public const int GER_FREE = 0;   // Purche' si riesca accetta
        public const int GER_SERVER = 1;
        public const int GER_CLIENT = 2;
        public const int GER_TEMP = 3;
        public const int GER_UDP = 4;
        public const int GER_UDPCLI = 5;
        public const int PROTO_TCP = 0;
        public const int PROTO_UDP = 1;
        #endregion

        #region Dati
        public IPC ipc;
        public String m_strAlias;
        private String m_strWorkStation;
        public IPEndPoint m_ConnEndPoint;
        public IPAddress m_ipAddress;
        public String m_strIpAddress;
        public Int32 m_iPorta;
        public Int32 m_iProto;
        public Boolean m_bNaked;
        public Int32 iTimeout;
        public Int32 iAlive;
        public Boolean m_bText;
        private DateTime tLastRecv;
        private DateTime tLastSend;
        public Int32 Type;
        public Char Status;
        public Int32 R;
        public Int32 ROK;
        public Int32 W;
        public Int32 WOK;
        public Int32 KO;
        /// <summary>
        /// Total length of the frame being assembled, including its length byte; 0 means the next
        /// byte starts a new frame.
        /// </summary>
        public Int32 CharAttesi;
        public Byte[] m_vRecv;
        /// <summary>
        /// Bytes of the current frame seen so far, stored in m_vRecv while they fit.
        /// </summary>
        public Int32 m_nRecv;
        public Int32 ContaUP;
        private Boolean bPushMailError;
        private DateTime TimeStart;
        private TimeSpan TimeOut;
        public Socket pSocket;
        /// <summary>
        /// Per-10-second counts of received (MMIn) and sent (MMOut) messages, newest in slot 0,
        /// aged by MMShifta.
        /// </summary>
        public Int32[] MMIn;
        public Int32[] MMOut;
        private Int32 MMIntervalli;
        private float MMMediaIn;
        private float MMMediaOut;
        private DateTime MMLastShift;
        public Boolean enableFullTrace;
        /// <summary>
        /// Mailbox index drained by CheckClient and CheckServer for outgoing messages.
        /// </summary>
        public Int32 m_iMail = -1;
        /// <summary>
        /// When not -1, frames start with this byte and end with iEtx, and the length byte counts
        /// the ETX.
        /// </summary>
        public Int32 iStx = -1;
        public Int32 iEtx = -1;
        /// <summary>
        /// Last Status seen by Check, used so that only changes are traced.
        /// </summary>
        private Char cLastState = ' ';
        private Int32 m_bufferSize = 2048;
        public List<String> listLog = new List<String>();
        /// <summary>
        /// When false, the mailbox name in the header is 10 bytes instead of 12.
        /// </summary>
        public Boolean m_bCheckPortaPeer = true;

        private enum enumDurata : int
        {
            MMDurata = 10,
        }
        #endregion

        #region Methods
        public Connessione(IPC father, string strNome, string strWorkStation = "",
                                         System.Net.IPAddress ipAddress = null, Int32 iPorta = 0,
                                         Int32 iGerarchia = GER_FREE, Int32 iProto = PROTO_TCP, Boolean bNaked = false,
                                         Int32 bufferSize = 2048)
        {
            ipc = father;
            m_strAlias = strNome;
            m_strWorkStation = strWorkStation;
            m_ipAddress = ipAddress;
            m_iPorta = iPorta; // Vale l'indirizzo della macchina in cui gira il socket controparte.
            m_iProto = iProto;
            m_bNaked = bNaked;
            // Smaller sizes are ignored, so m_vRecv holds at least 2048 bytes.
            if (bufferSize >= 2048)
                m_bufferSize = bufferSize;
            m_vRecv = new Byte[m_bufferSize];

            // Without a peer address the link uses any address, starts as 's' and HoIPMaggiore
            // makes it a server; with one it starts as 'A', the state in which CheckClient and
            // CheckListen create a socket.
            if (m_ipAddress == null)
            {
                m_ipAddress = IPAddress.Any;
                m_strIpAddress = "Any address";
                Status = CON_NoHost;
            }
            else
            {
                m_strIpAddress = m_ipAddress.ToString();
                Status = CON_NoSocket;
            }
            switch (iGerarchia)
            {
                case GER_SERVER: Type = CON_Server; break;
                case GER_CLIENT: Type = CON_Client; break;
                default: Type = this.HoIPMaggiore(); break;
            }
            AzzeraDatiInfo();
        }

        ~Connessione()
        {
            ChiudiSocket();
        }

        ///  Azzeramento start-up dati di debug
        public void AzzeraDatiInfo()
        {
            // Clears the traffic counters and any half-assembled frame and restarts the
            // statistics; ClientSocket.Init calls it before each new socket.
            KO = 0;
            W = 0; WOK = 0;	// Messaggi spediti
            R = 0; ROK = 0;	// Messaggi ricevuti
            CharAttesi = 0;
            m_nRecv = 0;
            MMInizializza();
        }

        public void MMInizializza()
        {
            // Six 10-second slots: slot 0 collects the current interval and slots 1 to 5 the
            // previous 50 seconds.
            MMIntervalli = 6;   // 60 Seconds
            MMIn = new Int32[MMIntervalli];
            MMOut = new Int32[MMIntervalli];

            Int32 i;
            System.DateTime Now = System.DateTime.Now;
            for (i = MMIntervalli - 1; i >= 0; i--)
            {
                MMIn[i] = 0;
                MMOut[i] = 0;
            }
            MMLastShift = Now;
            MMMediaIn = 0;
            MMMediaOut = 0;
        }

        /// Costruzione messaggio in ricezione
        public void SplitMsg(Int32 bytesRead)
        {
            String myMailBox = "";
            Byte[] bptr = null;
            Int32 quanti = 0, i = 0, j = 0, fine = 0;

            // Only client and server links parse data; any other Type just traces and returns.
            if (Type != CON_Server && Type != CON_Client)
            {
                ipc.Trace("GetMessage unexpected", this);
                return;
            }

            // Reads straight from the socket's receive buffer; the lock on m_vRecv keeps two calls
            // from assembling frames at the same time.
            bptr = pSocket.buffer;
            lock (m_vRecv)
            {
                // State carries across calls through CharAttesi and m_nRecv, so a frame may span
                // several reads; each byte either starts a frame, is stored, or is counted and
                // skipped.
                for (i = 0; i < bytesRead; i++)
                {
                    if (CharAttesi == 0)
                    {
                        //  New packet arrived.
                        if (m_bNaked)
                        {
                            // Naked links have no header: the expected length is set from the
                            // bytes counted so far plus this whole read.
                            CharAttesi = m_nRecv + bytesRead;    // received so far + what we've got now
                        }
                        else
                        {
                            if (iStx != -1)
                            {//assume STX/ETX protocol for this device only
                                // Bytes before STX are traced and dropped; unless STX is followed
                                // by at least two more bytes in this read, the rest of the read is
                                // abandoned.
                                if (bptr[i] != iStx)
                                {
                                    while (i < bytesRead && bptr[i] != iStx)
                                        i++;
                                    TraceMsg(bptr, 0, i, true);
                                    ipc.Trace(i.ToString() + " B discarded waiting for start byte STX", this);
                                    if (i + 2 >= bytesRead)
                                        break;  // not enough bytes left for the header
                                }
                                // Steps past STX so i points at the length byte.
                                i++;
                                if (i >= bytesRead)
                                    break;  // not enough bytes left for the header
                            }
                            // The length byte is not skipped: it is stored as m_vRecv[0] and
                            // counts towards CharAttesi. A next byte below 32 is the high byte,
                            // e.g. 0x10 then 0x01 gives 16 + 256 = 272; a byte of 32 or more is
                            // instead the first mailbox-name character.
                            CharAttesi = bptr[i];	// Messaggio
                            if (i + 1 < bytesRead && bptr[i + 1] < 32)	// Messaggio lungo
                                CharAttesi += bptr[i + 1] * 256; // length is two bytes
                            if (iStx != -1)
                                CharAttesi--;   // ETX is included into the length
                            m_nRecv = 0;	// Torno all'origine
                            // A length of 0, or 1 with STX framing, could never complete, so it is
                            // dropped and the scan restarts at the next byte as a new header.
                            if (CharAttesi <= 0)
                            {
                                // a length that can never be completed is not a message
                                ipc.Trace("GetMessage invalid length " + CharAttesi.ToString(), this);
                                CharAttesi = 0;
                                continue;
                            }
                        }
                    }

                    // Past the buffer end, bytes are counted but not stored until the announced
                    // length is reached, and then the whole frame is dropped with a trace.
                    if (m_nRecv >= m_bufferSize)
                    {    //  Possibile blocco.
                        m_nRecv++;  // byte skipped, still counted towards the message length
                        if (m_nRecv >= CharAttesi)
                        {
                            R++;
                            ipc.Trace("GetMessage buffer overrun. m_nRecv " + m_nRecv.ToString() +
                                  ", m_bufferSize "+ m_bufferSize.ToString() +
                                  ", CharAttesi "+ CharAttesi.ToString(), this);
                            m_nRecv = 0;
                            CharAttesi = 0;
                        }
                    }
                    else
                    {
                        //  Sistemo il carattere che ha indicato giro di messaggio.
                        m_vRecv[m_nRecv++] = bptr[i];

                        //  Messaggio tutto, pulisco vettore e libero.
                        if (m_nRecv == CharAttesi)	// Ricevuti tutti i byte attesi
                        {
                            // A complete frame: R counts every finished frame, ROK only those
                            // delivered to a mailbox.
                            R++;
                            // A full frame restarts the idle timeout that Check enforces through
                            // iTimeout.
                            tLastRecv = System.DateTime.Now; // Reset time out
                            if (!m_bNaked)
                            {
                                Byte[] pLetto = new Byte[(Int32)CharAttesi];
                                quanti = CharAttesi;
                                // Prelevo destinatario
                                if (m_vRecv[1] < 32)
                                {
                                    // A second header byte below 32 is the high length byte, so
                                    // such frames go to the ROUTER mailbox behind a 2-byte header.
                                    myMailBox = "ROUTER";
                                    fine = 2;	// Chi se ne frega
                                }
                                else
                                {
                                    // Otherwise the mailbox name is bytes 1 to 12 (1 to 10 without
                                    // peer-port checking), ending early at a zero byte; e.g.
                                    // length 20 with a 12-byte name gives fine 13 and a 7-byte
                                    // payload.
                                    Int32 byteName = 12;
                                    if (!m_bCheckPortaPeer)
                                        byteName -= 2;
                                    Byte[] name = new Byte[13]; // just in case
                                    for (j = 0; j < byteName; j++)
                                    {
                                        if (m_vRecv[1 + j] == 0)
                                            break;
                                        else
                                            name[j] = m_vRecv[1 + j];
                                    }
                                    myMailBox = new ASCIIEncoding().GetString(name).Trim('\0');
                                    fine = 1 + byteName;
                                }

                                // Frames with nothing after the header are counted in R but not
                                // posted.
                                if (quanti > fine)
                                {// C'è qualcosa nel buffer
                                    for (j = 0; fine + j < quanti; j++)
                                        pLetto[j] = m_vRecv[fine + j];

                                    if (iEtx != -1)
                                    {// assume STX/ETX protocol for this device only
                                        // When the stored frame does not end in ETX, the read is
                                        // scanned ahead to the next ETX and the bytes between are
                                        // traced as discarded; with none left in this read the
                                        // frame is dropped.
                                        if (quanti > 2 && m_vRecv[quanti - 1] != iEtx)
                                        {
                                            var trash = i;
                                            while (i < bytesRead && bptr[i] != iEtx)
                                                i++;
                                            m_nRecv--;  // remove the byte at the current scan position
                                            TraceMsg(bptr, trash, i - trash, true);
                                            ipc.Trace((i - trash).ToString() + " B discarded waiting for terminator byte ETX", this);
                                            if (i == bytesRead)	// nothing valid found in this run
                                            {
                                                R++;
                                                m_nRecv = 0;
                                                CharAttesi = 0;
                                                break;  // end of such a long loop
                                            }
                                        }
                                        // The ETX byte is excluded from the payload length passed
                                        // to the mailbox.
                                        quanti--;   // skip ETX
                                    }
                                    // Inserisco nel MailBox
                                    if (quanti > fine)
                                    {
                                        // Unknown mailbox names are traced and the payload is
                                        // dropped.
                                        Int32 iRetMB = ipc.Postino.Chi_MAIL(myMailBox);
                                        if (iRetMB >= 0)
                                        {
                                            Int32 ret = ipc.Postino.Invio_MAIL(iRetMB, (quanti - fine), pLetto);
                                            {
                                                if (ret >= 0)
                                                {
                                                    // bPushMailError limits tracing to the first of a
                                                    // run of failed posts; a success re-enables it.
                                                    bPushMailError = false;			// Buon fine, azzero flag messaggio
                                                    ROK++;
                                                }
                                                else if (!bPushMailError)	    // Messaggio sbagliato
                                                {
                                                    bPushMailError = true;		// Imposto messaggio come dato
                                                    ipc.Trace("GetMessage Error in Push_MAIL(" + myMailBox + "): " + ret.ToString(), this);
                                                    ipc.Trace(ipc.Postino.TraceMailboxAllocationStatus(), this);
                                                }
                                            }
                                        }
                                        else
                                            ipc.Trace("GetMessage unknown mailbox <" + myMailBox + ">", this);
                                    }
                                }   // nothing to parse
                            }   // naked
                            // Completed frames count in the current 10-second slot, and CharAttesi
                            // 0 makes the next byte a new header.
                            MMIn[0]++;
                            CharAttesi = 0;
                        }
                    }
                }
            }

            // Traccia
            TraceMsg(bptr, 0, bytesRead, true);
            // Any processed read sets 'C', which also ends a pending 'w' send wait so later Check
            // passes send mail again.
            Status = CON_OK;	// Ricevuto, lavoro fatto
        }

        public void PutMessaggio(Byte[] buffer, Int32 dim)
        {
            if (pSocket == null)
                return;

            // 'w' stops later Check passes from draining mail until something sets 'C' again, such
            // as a received frame in SplitMsg; the drain loop that called this still sends all
            // mail already queued, and the 1-second timer bounds the wait.
            Status = CON_Sending; //keep repeating Check(), until ACK
            RiarmaTimer(1);	//  Time out su connessione

            // Only non-empty sends restart both the idle timeout and the keep-alive interval.
            if (dim > 0)
                tLastSend = tLastRecv = System.DateTime.Now;
            TraceMsg(buffer, 0, dim, false);
            try
            {
                // Completion is handled by the socket's OnSendCallback, with this connection as
                // the async state.
                pSocket.m_Socket.BeginSend(buffer, 0, dim, 0, pSocket.OnSendCallback, this);
            }
            catch (Exception e)
            {
                ipc.SPXTCP_ErrorCode = 1202;
                ipc.Trace("SendMessage error: " + e.ToString(), this);
                Status = CON_Error;
            }
        }

        public void MMShifta()
        {
            System.DateTime Now = System.DateTime.Now;
            const Int32 MMDurata = 10;  // secondi
            System.TimeSpan dur = new System.TimeSpan(0, 0, 0, MMDurata, 0);

            // Runs only once 10 seconds have passed since the last shift; it ages every slot by
            // one and clears slot 0.
            if (Now - MMLastShift >= dur)
            {
                var i = MMIntervalli - 1;
                while (i > 0)
                {
                    MMIn[i] = MMIn[i - 1];
                    MMOut[i] = MMOut[i - 1];
                    i--;
                }

                MMIn[0] = 0;
                MMOut[0] = 0;
                MMLastShift = Now;

                // Averages slots 1 to 5, the last 50 finished seconds, in messages per second;
                // e.g. 100 messages there give 100 / (5 * 10) = 2.
                float mi = 0, mo = 0;

                i = 1;
                while (i < MMIntervalli)
                {
                    mi +=MMIn[i];
                    mo += MMOut[i];
                    i++;
                }

                MMMediaIn = mi / ((MMIntervalli - 1) * MMDurata);
                MMMediaOut = mo / ((MMIntervalli - 1) * MMDurata);
            }
        }

        //  Per ordinare
        public ulong HashAddrPort(System.Net.IPAddress ipa, int port)
        {
            Byte[] vAddr = ipa.GetAddressBytes();
            ulong i = 0;
            for (int j = 0; j < 4; j++)
                i = (i << 8) | vAddr[j];

            i <<= 32;
            i |= (UInt32)port;

            return i;
        }
        public int HoIPMaggiore()
        {
            int iRet;
            // A link with no peer address or no peer port can only wait for connections, so it is
            // a server.
            if (m_ipAddress.Equals(IPAddress.Any) || m_iPorta == 0)
                iRet = CON_Server;
            else
            {
                ulong i = HashAddrPort(ipc.My_Processo.m_ipAddr, ipc.My_Processo.m_iPorta);
                ulong j = HashAddrPort(m_ipAddress, m_iPorta);
                // Comparing both ends' packed address and port: the larger local value makes this
                // end a client, the smaller a server, and equal values, meaning the peer is this
                // process's own address and port, make a listener.
                if (i > j)
                    iRet = CON_Client;
                else if (i < j)
                    iRet = CON_Server;
                else
                    iRet = CON_Listen;
            }

            return iRet;
        }

        /// Chiusura socket
        public void ChiudiSocket()
        {
            if (pSocket != null)
            {
                try
                {
                    // Client links hand their bound local port back to ipc before the socket
                    // closes.
                    if (Type == CON_Client)
                        ipc.ReleasePort(((ClientSocket)pSocket).m_iMiaPorta);
                    if (pSocket.m_Socket != null)
                    {
                        pSocket.m_Socket.Close();
                        pSocket.m_Socket = null;
                    }
                }
                catch (Exception e)
                {
                    // Can't do nothing
                    ipc.Trace("CSocket Close error: " + e.ToString(), this);
                }
            }
            // The status becomes 'A' even when there was no socket or closing threw, which lets
            // CheckClient and CheckListen build a new one.
            Status = CON_NoSocket;
        }

        ///  Manutenzione connessione e socket
        public void Check()
        {
            if (Status == CON_OK)
            {
                // In 'C', no frame for iTimeout seconds raises an error and no send for iAlive
                // seconds sends an empty keep-alive through ipc; a value of 0 or less disables
                // either.
                if (iTimeout > 0 && tLastRecv.AddSeconds(iTimeout) < System.DateTime.Now)
                    Status = CON_Error;
                if (iAlive > 0 && tLastSend.AddSeconds(iAlive) <= System.DateTime.Now)
                {
                    ipc.SendData(null, 0, m_strAlias);	// Alive message
                    tLastSend = System.DateTime.Now;
                }
            }
            else
            {
                // Outside 'C' and 'w' the timestamps follow the clock, so both intervals count
                // only from the moment the link becomes usable.
                if (Status != CON_Sending)
                    tLastSend = tLastRecv = System.DateTime.Now; // Reset time out quando non è usato
            }

            Boolean bTrace = true;
            switch (Type)
            {
                case CON_Server:
                    {
                        CheckServer();
                        break;
                    }
                case CON_Client:
                    {
                        CheckClient();
                        // For clients the setup states 'A', 'B' and 'M' are not traced, and
                        // neither is the state that follows 'M'.
                        switch (Status)
                        {
                            case CON_NoSocket:
                            case CON_Created:
                            case CON_Connecting:
                                bTrace = false;
                                break;
                            default:
                                bTrace = cLastState != CON_Connecting;
                                break;
                        }
                        break;
                    }
                case CON_Listen:
                    {
                        CheckListen();
                        break;
                    }
                case CON_None:
                    break;	//  Dummy
            }

            // Only changes are traced, and the 'C'/'w' flips caused by each send are left out.
            if (cLastState != Status)
            {
                if (cLastState == CON_Sending && Status == CON_OK)
                    bTrace = false; // trace connection for each sent message
                if (cLastState == CON_OK && Status == CON_Sending)
                    bTrace = false; // trace connection for each sent message
                if (bTrace) ipc.Trace(StatoComeStringa(), this);
                cLastState = Status;
            }
        }

        public void CheckListen() // per accettare connessioni da chiunque
        {
            // 'z' arms a 5-second timer and moves to 'G', 'G' closes the socket to 'A', and 'A'
            // creates a new ListeningSocket.
            switch (Status)
            {
                case CON_ToClose:
                    ChiudiSocket();
                    break;

                case CON_NoSocket:	// Creo il listening
                    {
                        ListeningSocket sockTemp = new ListeningSocket(this);
                        // ListeningSocket.Init reports failure with false, the opposite of
                        // ClientSocket.Init; on failure the status stays 'A' and the next Check
                        // retries.
                        if (!sockTemp.Init())
                        {
                            ipc.Trace("CheckListen init Error", this);
                            ipc.SPXTCP_ErrorCode = 1002;
                            return;
                        }
                        pSocket = sockTemp;
                        Status = CON_Created;
                        break;
                    }

                case CON_OK:
                case CON_Down:
                    break;

                case CON_Error:
                    {
                        RiarmaTimer(5);
                        Status = CON_ToClose;
                        break;
                    }

                case CON_Created:
                case CON_Failed:
                // Other states are handed to the ListeningSocket's own Check.
                default:
                    ((ListeningSocket)pSocket).Check();
                    break;
            }
        }

        public void CheckServer()
        {
            switch (Status)
            {
                // Sends every message waiting in mailbox m_iMail; W counts messages handed to the
                // socket.
                case CON_OK: //  Tutto regolare, invio messaggio successivo.
                    {
                        Int32 quanti;
                        Byte[] addr;
                        do
                        {
                            quanti = ipc.Postino.Ritiro_MAIL(m_iMail, out addr);
                            if (quanti > 0)
                            {
                                PutMessaggio(addr, quanti);
                                W++;
                            }
                        } while (quanti > 0);
                    }
                    break;

                case CON_Sending:	//  Attesa send OK
                    // If 'w' is not cleared before PutMessaggio's 1-second timer expires, the link
                    // goes to 'z'.
                    if (TOScaduto())
                    {	//  TimeOut
                        Status = CON_Error;
                        ipc.Trace("TimeOut Send", this);
                    }
                    break;

                case CON_Error: //  Send in errore
                    // 'z' arms 5 seconds and moves to 'G'; 'G' then closes the socket and leaves
                    // 'A'.
                    RiarmaTimer(5);	//  5 secondi di waiting.
                    Status = CON_ToClose;
                    break;

                case CON_ToClose:	//  Chiudo tutto
                    ChiudiSocket();
                    break;

                // A server builds no socket in this method, so 'A' and 'D' are left as they are.
                case CON_NoSocket:
                case CON_Down:
                    break;

                case CON_Created:
                case CON_Failed:
                default:	//  This should not happen
                    // Any other state forces a close and rebuild through 'z'.
                    Status = CON_Error;	//  Provoco ricostruzione
                    break;
            }
        }

        public void CheckClient()
        {
            switch (Status)
            {
                case CON_OK:	//  Tutto OK
                    {
                        Int32 quanti;
                        Byte[] addr;
                        do
                        {
                            quanti = ipc.Postino.Ritiro_MAIL(m_iMail, out addr);
                            if (quanti > 0)
                            {
                                PutMessaggio(addr, quanti);
                                W++;
                            }
                        } while (quanti > 0);
                    }
                    break;

                case CON_Sending:	//  Attesa send OK
                    if (TOScaduto())
                    {	//  TimeOut
                        Status = CON_Error;
                        ipc.Trace("TimeOut Send", this);
                    }
                    break;

                case CON_Error:	// Send in errore
                    RiarmaTimer(5);	//  5 secondi di waiting.
                    Status = CON_ToClose;
                    break;

                case CON_ToClose:	// Chiudo tutto
                    ChiudiSocket();	// Potrebbero persistere dati nel socket ?
                    break;

                case CON_NoSocket:
                    // 'A' builds and binds a fresh ClientSocket; Init returns true on failure,
                    // leaving 'A' so the next Check retries, while success moves to 'B' where
                    // ClientSocket.Check starts connecting.
                    ClientSocket sockTemp = new ClientSocket(this, m_bufferSize);
                    if (sockTemp.Init() == true)
                    {
                        ipc.Trace("CheckClient init error", this);
                        ipc.SPXTCP_ErrorCode = 1002;
                        return;
                    }
                    pSocket = sockTemp;
                    Status = CON_Created;	// Socket Creato.
                    break;

                case CON_Down:	//  This should not happen never (2)
                    break;

                case CON_Created:	//  Attesa in timeout
                case CON_Failed:
                default:
                    // Setup states 'B', 'M' and 'F' are run by ClientSocket.Check, which with its
                    // callbacks moves them on.
                    if (pSocket != null)
                        ((ClientSocket)pSocket).Check();
                    break;
            }
        }

        #region Traces
        public void TraceMsg(Byte[] buffer, Int32 from, Int32 dim, Boolean io)
        {
            if (enableFullTrace)
            {
                String op = (io ? "<<" : ">>");
                Int32 i = 0;
                Int32 name = 0;

                // Chooses where printing starts: naked data from the first byte, a two-byte length
                // header skipped, or a one-byte header followed by the mailbox name in the first
                // 13 (or 11) positions.
                if (m_bNaked)
                {
                    i = 0;
                }
                else if (buffer[from + 1] < 32)
                {
                    i = 2;   // stampato solo il codice messaggio
                }
                else
                {
                    i = 1;
                    name = 12 + 1;
                    if (!m_bCheckPortaPeer)
                        name -= 2;
                }

                while (i < dim)
                {
                    if (m_bText || i < name)
                    {   //  Dentro il buffer
                        // Within the name, or in text mode, printable bytes show as characters and
                        // others as %n%, e.g. 7 gives %7%; a zero in the name jumps to its end.
                        // Payload bytes otherwise print as two hex digits.
                        if (buffer[from + i] >= 32)
                            op += String.Format("{0}", (char)buffer[from + i]);
                        else if (buffer[from + i] == 0 && i < name)
                        {
                            i = name - 1;
                            op += " ";
                        }
                        else
                            op += String.Format("%{0}%", (Int32)buffer[from + i]);
                    }
                    else  //  Altrimenti
                        op += String.Format(" {0:X2}", buffer[from + i]);
                    i++;
                }

                ipc.Trace(op, this);
            }
        }
        #endregion

        #region Utility
        public String TipoComeStringa()
        {
            String op = "";
            String porta = "";
            switch (m_iProto)
            {
                // Combines protocol and role, e.g. "TCP.Client"; an unknown protocol gives "???"
                // with no dot.
                case PROTO_TCP: porta = "TCP."; break;
                case PROTO_UDP: porta = "UDP."; break;
                default: porta = "???"; break;
            }
            switch (Type)
            {
                case CON_Client: op = "Client"; break;
                case CON_Server: op = "Server"; break;
                case CON_Listen: op = "Listen"; break;
                default: op = "???"; break;
            }

            return porta + op;
        }

        public String StatoComeStringa()
        {
            String str = "";

            switch (Status)
            {
                case CON_OK: str = "Connection OK"; break;
                case CON_Connecting: str = "Connecting"; break;
                case CON_Error: str = "Error"; break;
                case CON_Failed: str = "Failed"; break;
                case CON_Down: str = "Connection DOWN"; break;
                case CON_Closing: str = "Closing"; break;
                case CON_Listening: str = "Listening"; break;
                case CON_NoSocket: str = "Socket NULL"; break;
                case CON_Created: str = "Socket Created"; break;
                case CON_ToClose: str = "Socket To Close"; break;
                case CON_Sending: str = "Sending"; break;
                case CON_NoHost: str = "No Host Found"; break;
                default: str = "Unknown Status"; break;
            }

            return str;
        }

        public Boolean TOScaduto()
        {
            // True once the time since the last RiarmaTimer exceeds the armed seconds; before any
            // RiarmaTimer call TimeStart and TimeOut hold their defaults, so it is already true.
            if (System.DateTime.Now > TimeStart + TimeOut)
                return true;
            else
                return false;
        }

        // Call to set a new time-out time
        public void RiarmaTimer(Int32 iSecondi)
        {
            TimeStart = System.DateTime.Now;
            TimeOut = new TimeSpan(0, 0, iSecondi);
        }

        public String ParseBuffer(Byte[] buffer, Int32 len)
        {
            String str = "";
            for (Int32 i = 0; i < len; i++)
            {
                // Decimal byte values, each followed by a space; e.g. {1, 255} gives "1 255 ".
                str += buffer[i].ToString() + " ";
            }

            return str;
        }

        #endregion
        #endregion
    }
}
