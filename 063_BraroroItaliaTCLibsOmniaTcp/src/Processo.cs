using System.Net;

namespace Braroro.Italia.TC.Libs.OmniaTcp
{
	/*
	 * classe che rappresenta un processo a cui mandare e da cui
	 * ricevere messaggi
	 * 
	 * identificativo di un applicazione raggiungibile
	 */
	public class Processo
	{
        public string m_strNome;        //	nome del processo interlocutore
        public IPAddress m_ipAddr;      //	in network order, da usare direttamente nelle socket
        public string m_strIpAddr;      //	stringa con l'ip, dall'ini e per visualizzazione
        public int m_iPorta;
        public int m_iCliServ;          //	se 0 server altimenti client
		public int m_iProto;			//	0=TCP, 1=UDP, 2=MailTCP
		public bool m_bNaked;           //	se e' vero messaggi non devono avere nessuna intestazione, proprio solo i caratteri ascii
		public int iTimeout;            //	con quale puo' essere dichiarata down (notifica)
		public string m_strWorkStation ="UNKNOWN";	//	indica il nome della workstation il sistema
		public bool m_bTrace;           //	se la comunicazione va visualizzata (trace)
		public bool m_bText;            //	se il programma si comporta come programma texter
		/// <summary>
		/// Starts true, unlike the other flags, which start false.
		/// </summary>
		public bool m_bCheckPortaPeer = true;
		public bool bChanged;           //	se e' appena stato letto dalle variabili shared

		/// <summary>
		/// Not set by the constructor; null until assigned.
		/// </summary>
		public Connessione conn;

		public int iAlive = 300;        //	invia keepalive se da piu' o uguale di questi secondi non trasmette
		public int iStx = -1;           //	in texter indica se vi deve essere lo STX e quale
		public int iEtx = -1;           //	in texter indica se vi deve essere l'ETX e quale

		/// <summary>
		/// Only name and protocol are set. Other fields keep their defaults: 300 s keepalive,
		/// workstation "UNKNOWN", STX/ETX -1.
		/// </summary>
		public Processo( string strNomeProcesso, int iProto)
		{
			m_strNome = strNomeProcesso;
			m_iProto = iProto;
		}


	}

}
