namespace Braroro.Elvovia.TC.Libs.OmniaTcp
{
    using System;

    /// <summary>
    /// This class implements the Postino funcionality in C#.
    /// </summary>
    public class Postino
    {
        /// <summary>
        /// Caps how many messages one mailbox can hold; Send returns -1 at this count.
        /// </summary>
        private const int DimMsgMail = 1000;       // Lunghezza Messaggi

        /// <summary>
        /// Held only around the list Add in Send and the emptiness check and RemoveAt in ReadFirst.
        /// </summary>
        private readonly System.Threading.Mutex mtxMail = new System.Threading.Mutex();

        /// <summary>
        /// Size of the slot array, fixed when Init runs.
        /// </summary>
        private int DimBoxMail = 300;              // Numero Mailbox

        /// <summary>
        /// A high-water mark, not a count of named boxes: lookups scan only indices below it, and
        /// Reset sets it to 0.
        /// </summary>
        private int nActualMailBoxes;
        private MailBox[] MailBox;              // Mailbox Transiti

        /// <summary>
        /// Initializes a new instance of the <see cref="Postino"/> class.
        /// </summary>
        public Postino()
        {
            this.Init();
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="Postino"/> class.
        /// </summary>
        /// <param name="maxMailBox">
        /// Maximum number of mailboxes.
        /// </param>
        public Postino(int maxMailBox)
        {
            this.DimBoxMail = maxMailBox;
            this.Init();
        }

        /// <summary>
        /// Funzione di inizializzazione per il C#.
        /// </summary>
        public void Init()
        {
            // Replaces every slot, so all existing mailboxes and messages are discarded.
            this.MailBox = new MailBox[this.DimBoxMail];
            for (int i = 0; i < this.DimBoxMail; i++)
            {
                this.MailBox[i] = new MailBox();
            }

            this.Reset();
        }

        /// <summary>
        /// Funzione di reset per il postino.
        /// </summary>
        public void Reset()
        {
            for (int i = 0; i < this.DimBoxMail; i++)
            {
                // This placeholder marks a slot as free for GetMailBox to reuse.
                this.MailBox[i].Name = "@@@@@@@@@@@";
                this.MailBox[i].Mail.Clear();
                this.nActualMailBoxes = 0;
            }
        }

        /// <summary>
        /// Returns the error description for the specified code.
        /// </summary>
        /// <param name="code">
        /// The error code
        /// </param>
        /// <returns>
        /// The error message.
        /// </returns>
        public string Error(int code)
        {
            // Non-negative codes, such as message lengths, mean success. -3 comes from index
            // checks and -8 from ChiMail; both read "Mailbox not found".
            string result;
            switch (code)
            {
                case -1:
                    result = "Mailbox full";
                    break;
                case -2:
                    result = "Message too long";
                    break;
                case -3:
                    result = "Mailbox not found";
                    break;
                case -4:
                    result = "Mailbox empty";
                    break;
                case -5:
                    result = "Buffer too short";
                    break;
                case -6:
                    result = "No message";
                    break;
                case -7:
                    result = "Too many mailboxes";
                    break;
                case -8:
                    result = "Mailbox not found";
                    break;
                default:
                    result = code < 0 ? string.Format("Unknown error {0}", code) : "ok";

                    break;
            }

            return result;
        }

        /// <summary>
        /// Restituisce il numero di messaggi presenti in una mailbox.
        /// </summary>
        /// <param name="addr">
        /// L'indirizzo della mailbox.
        /// </param>
        /// <returns>
        /// Return the number of message in mailbox
        /// </returns>
        public int InfoMail(int addr)
        {
            // Addresses at or above the high-water mark are rejected, even if they are inside the
            // array.
            if (addr < 0 || this.nActualMailBoxes <= addr)
            {
                return -3;
            }

            return this.MailBox[addr].Mail.Count;
        }

        /// <summary>
        /// Restituisce il numero di una mailbox dato il nome.
        /// </summary>
        /// <param name="name">
        /// Il nome della mailbox.
        /// </param>
        /// <returns>
        /// Il numero della mailbox
        /// </returns>
        public int ChiMail(string name)
        {
            // Lookup only; never creates a mailbox. Returns -8 when the name is absent.
            int result = -8;
            for (int i = 0; i < this.nActualMailBoxes; i++)
            {
                if (this.MailBox[i].Name != name)
                {
                    continue;
                }

                result = i;
                break;
            }

            return result;
        }

        /// <summary>
        /// Returns trace of mailbox allocation status
        /// </summary>
        /// <returns>
        /// Returns trace of mailbox allocation status
        /// </returns>
        public string TraceMailboxAllocationStatus()
        {
            // Gives e.g. "Mailbox allocation: A 2, B 0, " with a trailing separator. Free slots
            // below the mark show the placeholder name.
            string strRet = "Mailbox allocation: ";
            for (int count = 0; count < this.nActualMailBoxes; count++)
            {
                strRet = strRet + this.MailBox[count].Name + " " + this.MailBox[count].Mail.Count.ToString() + ", ";
            }

            return strRet;
        }

        /// <summary>
        /// Legge il messaggio in posizione "indx" dalla mailbox di indirizzo "addr".
        /// </summary>
        /// <param name="addr">
        /// The mailbox address
        /// </param>
        /// <param name="indx">
        /// The message index
        /// </param>
        /// <param name="pointer">
        /// Il puntatore del messaggio.
        /// </param>
        /// <returns>
        /// Return Mail Message length.
        /// </returns>
        public int Read(int addr, int indx, out byte[] pointer)
        {
            // Non-destructive: the message stays queued, and the returned array is the stored one,
            // not a copy.
            pointer = null;
            if (this.InfoMail(addr) < 0)
            {
                return -3;
            }

            if (indx < 0 || indx >= this.MailBox[addr].Mail.Count)
            {
                return -6;
            }

            pointer = this.MailBox[addr].Mail[indx];
            return pointer.Length;
        }

        /// <summary>
        /// Restituisce l'indirizzo della mailbox con il nome richiesto.
        /// </summary>
        /// <param name="name">
        /// Il nome della mailbox
        /// </param>
        /// <returns>
        /// Restituisce l'indirizzo della mailbox.
        /// Se non viene trovata la mailbox con il nome
        /// richiesto, viene creata una nuova mailbox
        /// con tale nome.
        /// </returns>
        public int GetMailBox(string name)
        {
            // Returns -7 when the name is absent and no slot is free. Example: with 3 slots and
            // "A" and "B" at 0 and 1, "C" takes slot 2; a later "D" gets -7.
            int mailBoxIndex = -7;
            int freeSlot = -7;
            int slot;
            for (slot = 0; slot < this.nActualMailBoxes; slot++)
            {
                if (this.MailBox[slot].Name == name)
                {
                    mailBoxIndex = slot;
                    break;
                }

                if (this.MailBox[slot].Name == "@@@@@@@@@@@")
                {
                    freeSlot = slot;
                }
            }

            if (mailBoxIndex < 0)
            {
                // After a loop that found no match, slot equals nActualMailBoxes, so the search
                // continues past the mark for the first unnamed slot.
                while (freeSlot < 0 && slot < this.DimBoxMail)
                {
                    if (this.MailBox[slot].Name == "@@@@@@@@@@@")
                    {
                        freeSlot = slot;
                    }

                    slot++;
                }

                if (freeSlot >= 0)
                {
                    this.MailBox[freeSlot].Name = name;
                    mailBoxIndex = freeSlot;
                    // Raises the mark only when the slot lies at or beyond it.
                    if (this.nActualMailBoxes <= freeSlot)
                    {
                        this.nActualMailBoxes = freeSlot + 1;
                    }
                }
            }

            return mailBoxIndex;
        }

        /// <summary>
        /// Inserisce un nuovo messaggio in una mailbox.
        /// </summary>
        /// <param name="addr">
        /// Indirizzo della mailbox.
        /// </param>
        /// <param name="len">
        /// Lunghezza del messaggio.
        /// </param>
        /// <param name="buffer">
        /// Messaggio da inviare.
        /// </param>
        /// <returns>
        /// 0 se il messaggio è stato inserito
        /// in mailbox correttamente, altrimenti un codice di errore.
        /// </returns>
        public int Send(int addr, int len, byte[] buffer)
        {
            int result = 0;
            // Checks run in order: length, buffer size, address, capacity. A null buffer with a
            // positive len throws.
            if (len <= 0)
            {
                result = -2;
            }
            else if (len > buffer.Length)
            {
                result = -5;
            }
            else
            {
                if (addr < 0 || this.nActualMailBoxes <= addr)
                {
                    result = -3;
                }
                else
                {
                    if (this.MailBox[addr].Mail.Count >= DimMsgMail)
                    {
                        return -1;
                    }

                    // Copies the first len bytes so the caller may reuse its buffer.
                    byte[] array = new byte[len];
                    for (int i = 0; i < len; i++)
                    {
                        array[i] = buffer[i];
                    }

                    // The copy is made before locking, so only the list update is held under the
                    // mutex.
                    this.mtxMail.WaitOne();   // mutex lock
                    this.MailBox[addr].Mail.Add(array);
                    this.mtxMail.ReleaseMutex();  // mutex release
                }
            }

            return result;
        }

        /// <summary>
        /// Restiuisce il messaggio contenuto nella mailbox
        /// alla posizione 0, rimuovendolo.
        /// </summary>
        /// <param name="addr">
        /// Indirizzo della mailbox.
        /// </param>
        /// <param name="buffer">
        /// Dedsinazione del messaggio
        /// </param>
        /// <returns>
        /// La lunghezza del messaggio estratto, altrimenti un codice di errore.
        /// </returns>
        public int ReadFirst(int addr, out byte[] buffer)
        {
            // Removes the oldest message (FIFO). Returns -4 when empty, otherwise the message
            // length.
            buffer = null;
            if (this.InfoMail(addr) < 0)
            {
                return -3;
            }

            this.mtxMail.WaitOne();   // mutex lock
            if (this.MailBox[addr].Mail.Count <= 0)
            {
                this.mtxMail.ReleaseMutex();  // mutex release
                return -4;
            }

            buffer = this.MailBox[addr].Mail[0];
            this.MailBox[addr].Mail.RemoveAt(0);
            this.mtxMail.ReleaseMutex();  // mutex release

            return buffer.Length;
        }
    }
}
