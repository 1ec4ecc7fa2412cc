/*
 * Event argument types for web socket sessions, covering connection, disconnection, whole messages
 * and frames. Each carries the session and rejects null arguments with ArgumentNullException.
 */
using System;
using System.Net;

namespace Braroro.Elvovia.TC.Libs.Abstractions.WebSocket
{
    public sealed class ConnectedEventArgs : EventArgs
    {
        public ConnectedEventArgs(IWebSocketSession webSocket, IPEndPoint endPoint)
        {
            this.WebSocket = webSocket ?? throw new ArgumentNullException(nameof(webSocket));
            this.EndPoint = endPoint ?? throw new ArgumentNullException(nameof(endPoint));
        }
        public IWebSocketSession WebSocket { get; }
        public IPEndPoint EndPoint { get; }
    }

    public sealed class DisconnectedEventArgs : EventArgs
    {
        public DisconnectedEventArgs(IWebSocketSession webSocket)
        {
            this.WebSocket = webSocket ?? throw new ArgumentNullException(nameof(webSocket));
        }
        public IWebSocketSession WebSocket { get; }
    }

    /// <summary>
    /// Unlike the two classes above, this one does not derive from EventArgs;
    /// FrameReceivedEventArgs extends it with receive details.
    /// </summary>
    public class MessageReceivedEventArgs
    {
        public MessageReceivedEventArgs(IWebSocketSession webSocket, byte[] bytes)
        {
            this.WebSocket = webSocket ?? throw new ArgumentNullException(nameof(webSocket));
            // The array reference is stored as given, so later changes by the caller show through
            // Bytes.
            this.Bytes = bytes ?? throw new ArgumentNullException(nameof(bytes));
        }
        public IWebSocketSession WebSocket { get; }
        public byte[] Bytes { get; }
    }

    public class FrameReceivedEventArgs: MessageReceivedEventArgs
    {
        /// <summary>
        /// The base constructor runs first, so a null webSocket or bytes is reported before a null
        /// receiveInfos.
        /// </summary>
        public FrameReceivedEventArgs(IWebSocketSession webSocket, byte[] bytes, IWebSocketReceiveInfos receiveInfos)
            : base(webSocket, bytes)
        {
            this.ReceiveInfos = receiveInfos ?? throw new ArgumentNullException(nameof(receiveInfos));
        }
        public IWebSocketReceiveInfos ReceiveInfos { get; }
    }
}
