/*
 * Carries an optional reason for a connection change; Reason stays null when omitted.
 */
namespace Braroro.Elvovia.TC.Libs.Abstractions.Messaging
{
    public class MessageBrokerConnectionArgs
    {
        public MessageBrokerConnectionArgs(string reason = null)
        {
            Reason = reason;
        }

        public string Reason { get; }
    }
}
