/*
 * Start and Stop control the server; four events report connects, disconnects, messages and
 * frames, each with its own EventArgs type.
 */
using System;

namespace Braroro.Elvovia.TC.Libs.Abstractions.WebSocket
{
    public interface IWebSocketServer
    {

        event EventHandler<ConnectedEventArgs> Connected;
        event EventHandler<DisconnectedEventArgs> Disconnected;
        event EventHandler<MessageReceivedEventArgs> MessageReceived;
        event EventHandler<FrameReceivedEventArgs> FrameReceived;

        void Start();
        void Stop();
    }
}
