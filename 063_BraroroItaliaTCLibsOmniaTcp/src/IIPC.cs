/*
 * Declares the process-level messaging contract. It covers configuring connections and process
 * addresses, starting and closing the layer, and a periodic handler. Data is exchanged by process
 * name, and a mail variant also takes a mailbox name. There are also trace controls and two status
 * pages filled as strings.
 */
using System.Timers;
using Connessione = Braroro.Elvovia.TC.Libs.OmniaTcp.Connection;

namespace Braroro.Italia.TC.Libs.OmniaTcp
{
    public interface IIPC
    {
        /// <summary>
        /// strOptions defaults to an empty string, so callers may pass only the process name and
        /// protocol.
        /// </summary>
        int SetConn(string strProcessName, string strProto, string strOptions="");
        int _SetConn(string strProcessName, string strProto, string strOptions);
        bool ReadConnectionList();
        void GetAddress(string process, out string addr, out int port, string dir = "");
        void SetAddress(string process, string addr, int port, string dir = "");
        void ReadProcAddr();
        void RemoveChangedProc();
        int ReadConfig();
        void CheckIniFileName(string exedir, string strProc);

        void StopTimer();
        void SetTimer();

        int Init_SPX(string strProc);
        string GetError_SPX();
        void EnableTraceSuFile(string strPathFileName);
        void EnableFullTrace(string strPathFileName);
        void DisableTraceSuFile();
        Connessione GetConn(string alias);
        void Trace(string strMsg, Connessione conn = null);

        bool Close_SPX();
        void Gestore_SPX();
        /// <summary>
        /// The (object, ElapsedEventArgs) signature matches System.Timers.Timer.Elapsed, so this
        /// method can be attached directly as that event's handler.
        /// </summary>
        void OnTimer(object source, ElapsedEventArgs arg);
        void FreeListe();
        byte[] GetCharVectorFromString(string strAppo);
        int NextPorta();

        void TCP_Pulisce();
        int ReceiveData(out byte[] pRet, string strSender);
        int SendData(byte[] vMsg, int len, string strDest);
        int SendData(byte[] vMsg, int len, string strDest, string strMail);
        int Info_SPX(string strAlias);
        char InfoDebug_SPX(string strAlias);
        /// <summary>
        /// This overload is keyed by connection index and returns a ConnectionInfo. The string
        /// overload above is keyed by alias and returns an int.
        /// </summary>
        ConnectionInfo Info_SPX(int iConn);
        int Close_SPX(string strAlias);

        void FillPage0(out string page);
        void FillPage1(string strPageLog, out string strPage1);
    }
}
