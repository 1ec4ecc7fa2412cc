using System;
using System.Threading;

namespace Braroro.Italia.TC.Libs.OmniaTcp
{
    /// <summary>
    /// Fixed pool of named mailboxes, each a FIFO list of byte arrays. Addresses are indices.
    /// Results of zero or more mean success; negative results are the error codes decoded by
    /// ErrorString_MAIL.
    /// </summary>
    public class Postino : IPostino
    {
        private int nActualMailBoxes;
        public MailBox[] MAIL_BOX;
        /// <summary>
        /// DIM_BOX_MAIL is the number of mailboxes and DIM_MSG_MAIL the message limit per mailbox.
        /// Changing them after Init does not resize MAIL_BOX.
        /// </summary>
        public int DIM_BOX_MAIL = 300;
        public int DIM_MSG_MAIL = 1000;


        readonly Mutex _mtxMail = new Mutex();

        public Postino()
        {
            Init();
        }
        public Postino(int nMaxMailBox)
        {

            // Set before Init, which sizes the array from it.
            DIM_BOX_MAIL = nMaxMailBox;
            Init();
        }

        /*
         * Crea i mailbox corrispondenti e li resetta
         */
        public void Init()
        {
            MAIL_BOX = new MailBox[DIM_BOX_MAIL];

            for (int i = 0; i < DIM_BOX_MAIL; i++)
            {
                MAIL_BOX[i] = new MailBox(DIM_MSG_MAIL);
            }

            Reset_MAIL();
        }

        /*
         * Resetta i MAIBOX
         */
        public void Reset_MAIL()
        {
            // Each mailbox is cleared in the increment clause, after its name is reset.
            for (int i = 0; i < DIM_BOX_MAIL; MAIL_BOX[i].MAIL.Clear(), i++)
            {
                // This marker name flags a free slot; Get_MAIL claims slots that carry it.
                MAIL_BOX[i].m_strName = "@@@@@@@@@@@";
            }

            // Only indices below this high-water mark are searched or addressed.
            nActualMailBoxes = 0;
        }

        /*
         * Decodifica l'errore
         */
        public string ErrorString_MAIL(int iErr)
        {
            switch (iErr)
            {
                case -1:
                    return "Mailbox full";

                case -2:
                    return "Message too long";

                case -3:
                    return "Mailbox not found";

                case -4:
                    return "Mailbox empty";

                case -5:
                    return "Buffer too short";

                case -6:
                    return "No message";

                case -7:
                    return "Too many mailboxes";

                case -8:
                    // -3 comes from address checks and -8 from lookup by name; both give the same
                    // text.
                    return "Mailbox not found";

                default:
                    if (iErr >= 0) return "ok";
                    return "Unknown error " + iErr;
            }
        }

        /*
         *  restituisce il numero di messaggi nel Mailbox
         */
        public int Info_MAIL(int addr)
        {
            // se indirizzo non valido
            if ((addr < 0) || (nActualMailBoxes <= addr))
                return -3;              //	mail box not found

            // ritorna il n.ro di messaggi presenti
            return MAIL_BOX[addr].MAIL.Count;
        }

        /*
         * restituisce l'indirizzo di una casella di posta dato il nome
         */
        public int Chi_MAIL(string name)
        {

            // Lookup only; an unknown name is never created here.
            int ret = -8;	/*	mail box not found	*/

            int i;
            for (i = 0; i < nActualMailBoxes; i++)
            {
                if (MAIL_BOX[i].m_strName == name)
                {
                    ret = i;
                    break;
                }
            }
            return ret;
        }

        /*
         * restituisce la occupazione dei mailbox
         */
        public string TraceMailboxAllocationStatus()
        {
            string str = "Mailbox allocation: ";

            int i;
            for (i = 0; i < nActualMailBoxes; i++)
            {
                // The result ends with a trailing ", ".
                str += MAIL_BOX[i].m_strName + " " + MAIL_BOX[i].MAIL.Count.ToString() + ", ";
            }
            return str;
        }

        /*
         * legge un messaggio senza toglierlo
         */
        public int Leggo_MAIL(int addr, int indx, out byte[] pointer)
        {
            int ret = 0;
            pointer = null;
            //	verifica se è una casella di posta valida
            if (Info_MAIL(addr) < 0)
                return -3;              //	mail box not found

            //	verifica se ha qualche messaggio

            if ((indx < 0) || (indx >= MAIL_BOX[addr].MAIL.Count))
                return -6;              // no messages

            // copia il messaggio
            pointer = MAIL_BOX[addr].MAIL[indx];
            // Returns the stored array itself and leaves it queued, so writing into it changes the
            // queued message.
            ret = pointer.Length;

            return ret;
        }

        /*
         * restituisce l'indirizzo di una casella di postale dato il nome
         * in caso non ci sia viene creata
         */
        public int Get_MAIL(string name)
        {
            // Returns the index of an existing or newly claimed mailbox, or -7 when all
            // DIM_BOX_MAIL slots are named. Example: 3 slots used, none free, new name gives slot
            // 3 and the mark becomes 4.
            int i;
            int index = -7;
            int mailbox = -7;

            //	cerca se il mailbox cercato esiste gia'
            for (i = 0; i < nActualMailBoxes; i++)
            {
                if (MAIL_BOX[i].m_strName == name)
                {
                    index = i;
                    break;
                }

                // guarda se c'e' un posto libero per il posto libero
                if (MAIL_BOX[i].m_strName == "@@@@@@@@@@@") mailbox = i;
            }
            // non esiste ancora
            if (index < 0)
            {
                // ne devo creare uno nuovo. 
                // se non ci sono posti liberi
                for (; (mailbox < 0) && (i < DIM_BOX_MAIL); i++)
                {
                    if (MAIL_BOX[i].m_strName == "@@@@@@@@@@@") mailbox = i;
                }

                if (mailbox >= 0)
                {
                    //	mailbox libero trovato
                    MAIL_BOX[mailbox].m_strName = name;
                    index = mailbox;
                    // The mark only grows; it drops back to 0 only in Reset_MAIL.
                    if (nActualMailBoxes <= mailbox)
                        nActualMailBoxes = mailbox + 1;
                }
            }
            return index;
        }

        /*
         *  copia il msg lungo 'len' nel mailbox di indirizzo 'addr'
         */
        public int Invio_MAIL(int addr, int len, byte[] buffer)
        {
            // Checks run in order: length, buffer size, address, fullness. A zero len returns -2
            // even for a bad address. Only the first len bytes are copied, so the caller may reuse
            // buffer.
            int ret = 0;
            //	verifica il messaggio prima
            if (len <= 0)
                return -2;              // msg vuoto

            if (len > buffer.Length)
                return -5;              // buffer troppo corto

            // verifica se è una casella di posta valida
            if ((addr < 0) || (nActualMailBoxes <= addr))
                return -3;              // mail box non valido

            //	verifica se non è piena
            if (MAIL_BOX[addr].MAIL.Count >= DIM_MSG_MAIL)
                return -1;                              // mail box piena

            // copia il messaggio
            byte[] buffer1 = new byte[len];
            for (int i = 0; i < len; i++)
            {
                buffer1[i] = buffer[i];
            }
            // The mutex guards only the list add and remove.
            _mtxMail.WaitOne();
            MAIL_BOX[addr].MAIL.Add(buffer1);
            _mtxMail.ReleaseMutex();
            return ret;
        }

        /*
         * toglie ed invia il primo messaggio dalla posta
         */
        public int Ritiro_MAIL(int addr, out byte[] buffer)
        {
            // Removes and returns the oldest message; the result is its length.
            int ret = 0;
            //	verifica se è una casella di posta valida
            buffer = null;

            if ((ret=Info_MAIL(addr)) < 0)
                return ret;              // mail box non valido

            _mtxMail.WaitOne();
            try
            {
                //	verifica se ha qualche messaggio
                if (MAIL_BOX[addr].MAIL.Count <= 0)
                    return -4;                   // mail box vuoto

                // copia il messaggio
                buffer = MAIL_BOX[addr].MAIL[0];
                MAIL_BOX[addr].MAIL.RemoveAt(0);
            }
            finally
            {
                _mtxMail.ReleaseMutex();
            }
            ret = buffer.Length;
            return ret;
        }

        /*
         * toglie ed invia il primo messaggio dalla posta
         */
        public int Ritiro_MAIL(int addr, int len, byte[] buffer)
        {
            // A message longer than len is cut and the rest is lost, because it is already
            // removed. Example: 1500 bytes with len 1000 returns 1000. buffer needs room for the
            // returned count.
            int ret=0;
            //	verifica se è una casella di posta valida
            if ((ret = Info_MAIL(addr)) < 0)
                return ret;              // mail box non valido

            byte[] buffer1;
            _mtxMail.WaitOne();
            try
            {
                //	verifica se ha qualche messaggio
                if (MAIL_BOX[addr].MAIL.Count <= 0)
                    return -4;                   // mail box vuoto

                // copia il messaggio
                buffer1 = MAIL_BOX[addr].MAIL[0];
                MAIL_BOX[addr].MAIL.RemoveAt(0);
            }
            finally
            {
                _mtxMail.ReleaseMutex();
            }

            if (buffer1.Length > len)
                ret = len;          // troppo lungo rispetto al buffer passato: lo tronca
            else
                ret = buffer1.Length;

            for (int i = 0; i < ret; i++)
            {
                buffer[i] = buffer1[i];
            }
            return ret;
        }
    }
}
