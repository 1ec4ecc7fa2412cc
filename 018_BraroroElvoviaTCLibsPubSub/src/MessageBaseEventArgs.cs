using System;

namespace Braroro.Elvovia.TC.Libs.PubSub
{
    /// <summary>
    /// Base class for when a message is received.
    /// </summary>
    /// <seealso cref="System.EventArgs" />
    public abstract class MessageBaseEventArgs<T> : EventArgs
    {
        /// <summary>
        /// Parameterless form leaves Message and Topic at their defaults; derived types or internal
        /// code set them afterwards through the internal setters.
        /// </summary>
        protected MessageBaseEventArgs() : base()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="MessageBaseEventArgs{T}" /> class.
        /// </summary>
        /// <param name="topic">The topic.</param>
        /// <param name="message">The message.</param>
        protected MessageBaseEventArgs(string topic, T message)
            : base()
        {
            // Both values are stored as given, with no null check, so handlers may receive a null
            // topic or message.
            Message = message;
            Topic = topic;
        }

        /// <summary>
        /// Gets the message content.
        /// </summary>
        /// <value>
        /// The message.
        /// </value>
        public T Message { get; internal set; }

        /// <summary>
        /// Gets the topic.
        /// </summary>
        /// <value>
        /// The topic.
        /// </value>
        public string Topic { get; internal set; }
    }
}
