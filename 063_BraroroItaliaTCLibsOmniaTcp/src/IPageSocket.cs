/*
 * Declares reading a status-page request and closing the client socket.
 */
using System.Net.Sockets;

namespace Braroro.Italia.TC.Libs.OmniaTcp
{
    public interface IPageSocket
    {
        int ReceivePageRequest();
        void Close(IPC ipc);
    }
}
