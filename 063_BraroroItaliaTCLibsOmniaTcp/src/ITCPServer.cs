/*
 * Declares the status-page listener: start on a port, stop, periodic pruning, listen loop, accept
 * handler.
 */
namespace Braroro.Italia.TC.Libs.OmniaTcp
{
    public interface ITCPServer
    {
        void Start(int port);
        void Stop();
        void PeriodicCheck();
        void Listen();
        void OnAccept(object sender, System.Net.Sockets.SocketAsyncEventArgs ev);
    }
}
