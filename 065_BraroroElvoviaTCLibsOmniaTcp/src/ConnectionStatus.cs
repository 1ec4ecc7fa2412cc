namespace Braroro.Elvovia.TC.Libs.OmniaTcp
{
    /// <summary> Stato della connessione </summary>
    internal static class ConnectionStatus
    {
        /// <summary>
        /// Status codes are single characters; comparisons elsewhere rely on these exact values.
        /// </summary>
        public const char Ok = 'C';  //connessa

        public const char Connecting = 'M'; //connettendo

        public const char Error = 'z';  //connessione fallita

        public const char Failed = 'F';  //connessa, al momento non più

        public const char Down = 'D';

        public const char Closing = 'Z';

        public const char Listening = 'L';  //In ascolto accetto cenessioni

        public const char NoSocket = 'A';  //nessuna socket presente

        public const char Created = 'B';  //socket appena creata

        public const char ToClose = 'G';  //E' stato chiesto di chiudere la socket

        public const char Sending = 'w';

        public const char NoHost = 's';  //in primo confronto non esistente
    }
}
