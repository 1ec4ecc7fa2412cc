/*
 * Declares initialization and the asynchronous receive callback for an accepted connection's
 * socket.
 */
using System;
using System.Net.Sockets;

namespace Braroro.Italia.TC.Libs.OmniaTcp
{
    public interface IServerSocket
    {
        bool Init();
        void OnReceiveCallback(IAsyncResult ar);
    }
}
