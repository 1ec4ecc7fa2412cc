using System;

namespace Braroro.Elvovia.TC.Libs.Abstractions.Messaging
{
    /// <summary>
    /// A message arguments that will be passed by the external program when a message is received
    /// </summary>
    public class MessageArgs : EventArgs
    {
        public MessageArgs(byte[] message)
        {
            // The array is kept as passed, not copied, so changes the caller makes to it later
            // show through Message.
            Message = message;
        }

        /// <summary>
        /// The message payload
        /// </summary>
        public byte[] Message { get; }
    }
}
