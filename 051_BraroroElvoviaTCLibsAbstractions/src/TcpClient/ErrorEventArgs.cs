using System;
using System.Net.Sockets;

namespace Braroro.Elvovia.TC.Libs.Abstractions.TcpClient
{
    /// <summary>
    /// Error event arguments class
    /// </summary>
    public sealed class ErrorEventArgs : EventArgs
    {
        /// <summary>
        /// Constructor with error
        /// </summary>
        /// <param name="error">Socket error</param>
        public ErrorEventArgs(SocketError error)
        {
            // The socket error code is stored exactly as received.
            Error = error;
        }

        /// <summary>
        /// Error
        /// </summary>
        public SocketError Error { get; }
    }
}
