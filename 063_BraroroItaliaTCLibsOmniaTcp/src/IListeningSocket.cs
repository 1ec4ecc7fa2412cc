/*
 * Declares listen setup, status check, accept callback and lookup of the expected connection by
 * peer IP and port.
 */
using System;
using System.Net.Sockets;

namespace Braroro.Italia.TC.Libs.OmniaTcp
{
    public interface IListeningSocket
    {
        bool Init();
        void Check();
        void OnAcceptCallback(IAsyncResult ar);
        Connessione CercoConnessioneDaIpPorta(string strIPAddr, int iPort);
    }
}
