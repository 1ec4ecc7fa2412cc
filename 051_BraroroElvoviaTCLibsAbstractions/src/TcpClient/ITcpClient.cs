/*
 * Event-driven TCP client contract. Connection changes, sent and received messages and socket
 * errors arrive as events, while Connect, Disconnect and Send are synchronous calls, and Send
 * returns a long. AutomaticRecoveryEnabled is a settable flag, and IsConnected reports the
 * connection state.
 */
using System;

namespace Braroro.Elvovia.TC.Libs.Abstractions.TcpClient
{
    public interface ITcpClient : IDisposable
    {
        // Events
        event EventHandler<ConnectionEventArgs> Connected;

        event EventHandler<ConnectionEventArgs> Disconnected;

        event EventHandler<MessageSentEventArgs> MessageSent;

        event EventHandler<MessageReceivedEventArgs> MessageReceived;

        event EventHandler<ErrorEventArgs> SocketError;

        //Properties

        bool AutomaticRecoveryEnabled { get; set; }

        bool IsConnected { get; }

        //Functions

        bool Connect();

        bool Connect(string server, int port);

        bool Connect(string server, int port, int? receiveBufferSize, int? sendBufferSize);

        bool Disconnect();

        long Send(byte[] bytes);
    }
}
