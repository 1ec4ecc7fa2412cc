using Braroro.Elvovia.TC.Libs.PubSub;

namespace Braroro.Elvovia.TC.Libs.Messaging
{
    /// <summary>
    /// Event data of a message received through <see cref="IMessageBroker"/>.
    /// </summary>
    public class MessageEventArgs : MessageObjectEventArgs
    {
    }
}
