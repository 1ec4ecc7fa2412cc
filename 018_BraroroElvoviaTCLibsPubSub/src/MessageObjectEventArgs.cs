using System;

namespace Braroro.Elvovia.TC.Libs.PubSub
{
    /// <summary>
    /// Represents <see cref="EventArgs"/> for handling published object events.
    /// </summary>
    public class MessageObjectEventArgs : MessageBaseEventArgs<object>
    {
        /// <summary>
        /// Used by the broker, which creates its event args empty and fills them.
        /// </summary>
        public MessageObjectEventArgs()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="MessageObjectEventArgs"/> class.
        /// </summary>
        /// <param name="message">The published message.</param>
        public MessageObjectEventArgs(object message)
            : base(null, message)
        {
        }
    }
}
