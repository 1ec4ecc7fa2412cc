/*
 * Declares setup, periodic check and connect for a client socket, plus its asynchronous connect
 * and receive callbacks.
 */
using System;

namespace Braroro.Italia.TC.Libs.OmniaTcp
{
    public interface IClientSocket
    {
        bool Init();
        void Check();
        bool Connect();
        void OnConnectCallback(IAsyncResult ar);
        void OnReceiveCallback(IAsyncResult ar);
    }
}
