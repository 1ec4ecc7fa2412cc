/*
 * Declares starting and stopping the status-page server and its per-tick work.
 */
using System.Net.Sockets;

namespace Braroro.Italia.TC.Libs.OmniaTcp
{
    public interface IMonitorSocket
    {
        void Start(int port);
        void Stop();
        void OnTimer();
    }
}
