/*
 * Lets code written against IIPC run on the base IPC. Most members forward to a base member of the
 * same role, turning Init's bool into a numeric code, passing Error.IniFile as the settings file
 * to SetConn, and reshaping Info's tuple into a ConnectionInfo. GetAddress and SetAddress read and
 * write a process's address line in section PROCESSI of processi.ini. The page and trace members
 * pass the process, the connection list or the message text on to PageHelper and Logger.
 */
using System;
using System.IO;
using System.Timers;
using Braroro.Elvovia.TC.Libs.Abstractions.Logging;
using Braroro.Elvovia.TC.Libs.OmniaTcp.Config;
using Braroro.Elvovia.TC.Libs.OmniaTcp.Utils;
using Connessione = Braroro.Elvovia.TC.Libs.OmniaTcp.Connection;

namespace Braroro.Italia.TC.Libs.OmniaTcp
{
    /// <summary>
    /// The legacy IIPC on the IPC of 065, which speaks the same wire format: each _SPX name is
    /// the 065 member it stands for. Members with no counterpart in 065 throw NotSupportedException.
    /// </summary>
    public class IPC : Braroro.Elvovia.TC.Libs.OmniaTcp.IPC, IIPC
    {
        public IPC(int bufferSize = 2048) : base(bufferSize)
        {
        }

        /// <summary>
        /// 0 when the connections are set up, otherwise the error code GetError_SPX describes.
        /// </summary>
        public int Init_SPX(string strProc)
        {
            return this.Init(strProc) ? 0 : this.Error.Code;
        }

        public string GetError_SPX()
        {
            return this.Error.ToString();
        }

        public int SendData(byte[] vMsg, int len, string strDest)
        {
            // Calls the four-argument overload with an empty string as its last argument.
            return this.SendData(vMsg, len, strDest, "");
        }

        public int SetConn(string strProcessName, string strProto, string strOptions = "")
        {
            // Uses the file named by Error.IniFile as the settings file; _SetConn below does the
            // same but has no default for strOptions.
            return this.SetConn(this.Error.IniFile, strProcessName, strProto, strOptions);
        }

        public int _SetConn(string strProcessName, string strProto, string strOptions)
        {
            return this.SetConn(this.Error.IniFile, strProcessName, strProto, strOptions);
        }

        /// <summary>
        /// Reads "address [port]" for the process from section PROCESSI of processi.ini in dir (the
        /// current directory by default); port is 0 when not given.
        /// </summary>
        public void GetAddress(string process, out string addr, out int port, string dir = "")
        {
            // With the default empty dir, Path.Combine leaves just processi.ini, resolved against
            // the current directory. A value with no port leaves Port empty, which
            // GetValueOrDefault turns into 0.
            var config = new ProcessConfig(new FileIni(Path.Combine(dir, "processi.ini")).IniReadValue("PROCESSI", process));
            addr = config.HostNameOrAddress;
            port = config.Port.GetValueOrDefault();
        }

        public void SetAddress(string process, string addr, int port, string dir = "")
        {
            // Writes the address and port separated by one space, the layout GetAddress reads
            // back; a port of 0 is written as 0.
            new FileIni(Path.Combine(dir, "processi.ini")).IniWriteValue("PROCESSI", process, addr + " " + port);
        }

        public Connessione GetConn(string alias)
        {
            // The first connection whose alias matches exactly, or null when none does.
            return this.Connections.Find(c => c.Alias == alias);
        }

        public void Trace(string strMsg, Connessione conn = null)
        {
            // With a connection given, the message is prefixed by the connection's text form and "
            // | ".
            Logger.Trace(conn == null ? strMsg : $"{conn} | {strMsg}");
        }

        public bool Close_SPX()
        {
            return this.Close();
        }

        public int Close_SPX(string strAlias)
        {
            return this.Close(strAlias);
        }

        public int NextPorta()
        {
            return this.NextPort();
        }

        public void TCP_Pulisce()
        {
            this.ClearTcp();
        }

        public ConnectionInfo Info_SPX(int iConn)
        {
            // Info returns a (name, state) pair, which becomes the fields of a ConnectionInfo.
            var (name, state) = this.Info(iConn);
            return new ConnectionInfo { state = state, name = name };
        }

        public void FillPage0(out string page)
        {
            PageHelper.FillPage0(this.Process, this.Connections, out page);
        }

        public void FillPage1(string strPageLog, out string strPage1)
        {
            PageHelper.FillPage1(this.Connections, strPageLog, out strPage1);
        }

        // No counterpart in 065: its IPC reads the settings, runs the timer and traces by itself.
        bool IIPC.ReadConnectionList() => throw new NotSupportedException();
        void IIPC.ReadProcAddr() => throw new NotSupportedException();
        void IIPC.RemoveChangedProc() => throw new NotSupportedException();
        int IIPC.ReadConfig() => throw new NotSupportedException();
        void IIPC.CheckIniFileName(string exedir, string strProc) => throw new NotSupportedException();
        void IIPC.StopTimer() => throw new NotSupportedException();
        void IIPC.SetTimer() => throw new NotSupportedException();
        void IIPC.EnableTraceSuFile(string strPathFileName) => throw new NotSupportedException();
        void IIPC.EnableFullTrace(string strPathFileName) => throw new NotSupportedException();
        void IIPC.DisableTraceSuFile() => throw new NotSupportedException();
        void IIPC.Gestore_SPX() => throw new NotSupportedException();
        void IIPC.OnTimer(object source, ElapsedEventArgs arg) => throw new NotSupportedException();
        void IIPC.FreeListe() => throw new NotSupportedException();
        byte[] IIPC.GetCharVectorFromString(string strAppo) => throw new NotSupportedException();
        int IIPC.Info_SPX(string strAlias) => throw new NotSupportedException();
        char IIPC.InfoDebug_SPX(string strAlias) => throw new NotSupportedException();
    }
}
