namespace Braroro.Elvovia.TC.Omnia.SignalFeedbackExporter.Publisher
{
    using Braroro.Elvovia.TC.Libs.PubSub;

    /// <summary>Defines an event that occurs when a message is ready to be processed by a subscriber.</summary>
    public class MessageEventArgs : MessageBaseEventArgs<SignalGroupFeedbackExportDto>
    {
    /// <summary>Used by the broker, which creates its event args empty and fills them.</summary>
        public MessageEventArgs()
        {
        }

    /// <summary>Initializes a new instance of the <see cref="MessageEventArgs"/> class.</summary>
    /// <param name="topic">Topic of the message</param>
    /// <param name="message">Payload.</param>
        public MessageEventArgs(string topic, SignalGroupFeedbackExportDto message)
        : base(topic, message)
        {
        }
    }
}
