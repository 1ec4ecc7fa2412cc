using System;
using Braroro.Elvovia.Libs.ApplicationCommand;
using Braroro.Elvovia.Libs.PubSub.ApplicationCommand;

namespace Braroro.Elvovia.TC.Libs.PubSub
{
    /// <summary>
    /// Definition of methods, which should be supported by an Broker client.
    /// </summary>
    public interface ICommandBroker: IPubSubBroker<CommandBase, CommandEventArgs>, IDisposable
    {
        /// <summary>
        /// Enables subscription to a certain type of messages.
        /// </summary>
        /// <returns>True on success (&amp; all required message subscriptions are present)</returns>
        bool Subscribe();

        /// <summary>
        /// Sends a well known message object via message queue broker.
        /// </summary>
        /// <param name="message">Message to be sent.</param>
        /// <returns>True on success.</returns>
        bool Send(CommandBase message);
    }
}
