/*
 * Declares the asynchronous send completion callback inherited by the socket classes.
 */
using System;
using System.Net.Sockets;

namespace Braroro.Italia.TC.Libs.OmniaTcp
{
    public interface ISocket 
    {
        void OnSendCallback(IAsyncResult ar);
    }
}
