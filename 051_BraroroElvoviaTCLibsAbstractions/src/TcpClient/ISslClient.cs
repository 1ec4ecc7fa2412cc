/*
 * Event-driven TLS client contract. Connection, handshake, disconnection, received data and socket
 * errors are reported through events, while ConnectAsync, DisconnectAsync and SendAsync return a
 * boolean immediately. The ConnectAsync overloads add, step by step, the SSL protocol, server
 * address and port, a certificate name and optional buffer sizes.
 */
using System;
using System.Security.Authentication;

namespace Braroro.Elvovia.TC.Libs.Abstractions.TcpClient
{
    public interface ISslClient : IDisposable
    {
        event EventHandler<ConnectionEventArgs> Connected;

        event EventHandler<ConnectionEventArgs> Handshaked;

        event EventHandler<ConnectionEventArgs> Disconnected;

        event EventHandler<MessageReceivedEventArgs> MessageReceived;

        event EventHandler<ErrorEventArgs> SocketError;

        bool ConnectAsync();

        bool ConnectAsync(SslProtocols protocol, string serverIpAddress, int port);

        bool ConnectAsync(SslProtocols protocol, string serverIpAddress, int port, string certificateName);

        bool ConnectAsync(SslProtocols protocol, string serverIpAddress, int port, string certificateName, int? receiveBufferSize, int? sendBufferSize);

        bool DisconnectAsync();

        bool SendAsync(byte[] bytes);
    }
}
