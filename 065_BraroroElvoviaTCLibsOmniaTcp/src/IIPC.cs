using System;
using System.Collections.Generic;
using Braroro.Elvovia.TC.Libs.Abstractions.Logging;
using Braroro.Elvovia.TC.Libs.OmniaTcp.Sockets;
using Braroro.Elvovia.TC.Libs.OmniaTcp.Utils;

namespace Braroro.Elvovia.TC.Libs.OmniaTcp
{
    /// <summary>
    /// Process-wide IPC: owns the connection list, mailbox and port pool shared by all sockets.
    /// </summary>
    public interface IIPC : IDisposable
    {
        SpxError Error { get; }

        /// <summary>
        /// Listening sockets scan this list to match incoming peers, so it must hold every server
        /// connection.
        /// </summary>
        internal List<Connection> Connections { get; }

        internal Postino MailBox { get; }

        internal Processo Process { get; }

        /// <summary>
        /// When true, listening sockets set TCP NoDelay and client sockets set an extra option
        /// before binding.
        /// </summary>
        internal bool NoDelay { get; }

        /// <summary>
        /// Inizializzazione del IPC
        /// </summary>
        /// <remarks>
        ///     Possibili formati:
        ///         srv=N:\OMNIA\SP\CFG\SERVIPC.TXT
        ///         srv=hostname$nodo [porta]
        /// </remarks>
        /// <param name="process">Processo per inizializzazione</param>
        /// <returns>esito inizializzazioni connessioni</returns>
        bool Init(string process);

        /// <summary> INVIA DATI </summary>
        /// <param name="vMsg">Messaggio</param>
        /// <param name="len">Dimensione messaggio</param>
        /// <param name="strDest">Anagrafica destinazione</param>
        /// <param name="strMail">Anagrafica mitt.</param>
        int SendData(byte[] vMsg, int len, string strDest, string strMail = "");

        /// <summary> Riceve i dati disponibili sulla mailbox del processo </summary>
        /// <param name="pRet">Dati ricevuti dal processo</param>
        /// <param name="strSender">Sorgente dei dati</param>
        /// <returns>Numero di messaggi ricevuti, -1 se errore, 0 se bufferino vuoto</returns>
        int ReceiveData(out byte[] pRet, string strSender);

        /// <summary> Ritorna il prossimo numero di porta disponibile </summary>
        int NextPort();

        /// <summary> Rilascia il numero di porta </summary>
        /// <param name="port">numero di porta</param>
        void ReleasePort(int port);

        /// <summary> Stato Informativo </summary>
        /// <param name="index">Indice di connessione</param>
        /// <returns>Tupla("Info stato della connessione", Alias) </returns>
        (string info, int alias) Info(int index);

        /// <summary> Chiude la connessione all'IPC </summary>
        /// <returns>Sempre true</returns>
        bool Close();

        /// <summary> Chiude la connessione specificata </summary>
        /// <param name="strAlias">Alias della connessione da chiudere</param>
        /// <returns>Numero connessione chiusa</returns>
        int Close(string strAlias);
    }
}
