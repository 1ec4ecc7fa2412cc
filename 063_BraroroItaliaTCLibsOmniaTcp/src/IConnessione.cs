/*
 * Declares what a connection object offers. That covers resetting its info, splitting and storing
 * received bytes, a ulong key from an address and port, and closing its socket. It also has check
 * calls per role (listen, server, client), byte-range tracing with a direction flag, string views
 * of type and state, and a timer re-armed in seconds.
 */
using System.Net;

namespace Braroro.Italia.TC.Libs.OmniaTcp
{
    public interface IConnessione
    {
        void AzzeraDatiInfo();
        void MMInizializza();
        void SplitMsg(int bytesRead);
        void PutMessaggio(byte[] buffer, int dim);
        void MMShifta();
        ulong HashAddrPort(System.Net.IPAddress ipa, int port);
        int HoIPMaggiore();
        void ChiudiSocket();
        void Check();
        void CheckListen();
        void CheckServer();
        void CheckClient();
        void TraceMsg(byte[] buffer, int from, int dim, bool io);
        string TipoComeStringa();
        string StatoComeStringa();
        bool TOScaduto();
        void RiarmaTimer(int iSecondi);
        string ParseBuffer(byte[] buffer, int len);
    }
}
