namespace Braroro.Elvovia.TC.Libs.PubSub
{
    /// <summary>
    /// Event that is created when a message is received.
    /// </summary>
    /// <seealso cref="MessageBaseEventArgs{T}" />
    public class MessageProtocolEventArgs : MessageBaseEventArgs<byte[]>
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="MessageProtocolEventArgs" /> class.
        /// </summary>
        /// <param name="topic">The topic.</param>
        /// <param name="message">The proto message.</param>
        public MessageProtocolEventArgs(string topic, byte[] message)
            : base(topic, message)
        {
        }

        /// <summary>
        /// Returns a <see cref="System.String" /> that represents this instance.
        /// </summary>
        /// <returns>
        /// A <see cref="System.String" /> that represents this instance.
        /// </returns>
        public override string ToString()
            => $"Topic: {Topic}. {Message?.Length} bytes";
    }
}
