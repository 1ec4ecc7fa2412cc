using System;

namespace Braroro.Elvovia.TC.Libs.Abstractions.TcpClient
{
    /// <summary>
    /// Sent message event arguments class
    /// </summary>
    public class MessageSentEventArgs : EventArgs
    {
        /// <summary>
        /// Constructor with sent and pending
        /// </summary>
        /// <param name="sent">Sent</param>
        /// <param name="pending">Pending</param>
        public MessageSentEventArgs(long sent, long pending)
        {
            // Both counts are stored exactly as passed, with no check between them.
            Sent = sent;
            Pending = pending;
        }

        /// <summary>
        /// Sent
        /// </summary>
        public long Sent { get; }

        /// <summary>
        /// Pending
        /// </summary>
        public long Pending { get; }
    }
}
