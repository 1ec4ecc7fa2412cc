using System;

namespace Braroro.Elvovia.TC.Libs.Abstractions.TcpClient
{
    /// <summary>
    /// Received message event arguments class
    /// </summary>
    public class MessageReceivedEventArgs : EventArgs
    {
        /// <summary>
        /// Constructor with buffer
        /// </summary>
        /// <param name="buffer">Received buffer</param>
        public MessageReceivedEventArgs(byte[] buffer)
        {
            // This constructor treats the whole buffer as the message; a null buffer throws on
            // Length.
            Buffer = buffer;
            Offset = 0;
            Size = buffer.Length;
        }

        /// <summary>
        /// Constructor with buffer, offset and size
        /// </summary>
        /// <param name="buffer">Received buffer</param>
        /// <param name="offset">Offset</param>
        /// <param name="size">Size</param>
        public MessageReceivedEventArgs(byte[] buffer, long offset, long size)
        {
            // Offset and size are stored unchecked; callers must keep offset + size within
            // Buffer.Length.
            Buffer = buffer;
            Offset = offset;
            Size = size;
        }

        /// <summary>
        /// Received buffer
        /// </summary>
        public byte[] Buffer { get; }

        /// <summary>
        /// Received buffer offset
        /// </summary>
        public long Offset { get; }

        /// <summary>
        /// Received buffer size
        /// </summary>
        public long Size { get; }
    }
}
