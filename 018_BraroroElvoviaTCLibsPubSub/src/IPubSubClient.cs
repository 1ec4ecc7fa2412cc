using Braroro.Elvovia.TC.Libs.PubSub.Events;
using System;
using System.Collections.Generic;

namespace Braroro.Elvovia.TC.Libs.PubSub
{
    /// <summary>
    /// Establishes the contract for all the PubSub implementations.
    /// </summary>
    public interface IPubSubClient
    {
        /// <summary>
        /// Occurs when the connection was established.
        /// </summary>
        event EventHandler<ConnectionEventArgs> ConnectionSuccessful;

        /// <summary>
        /// Occurs when the connection was lost/disconnected.
        /// </summary>
        event EventHandler<ConnectionEventArgs> Disconnected;

        /// <summary>
        /// Occurs when the connection was shutted down for unknown reason.
        /// </summary>
        event EventHandler<ConnectionEventArgs> ConnectionShutdown;

        /// <summary>
        /// Occurs when a subscripted message is received.
        /// </summary>
        event EventHandler<MessageProtocolEventArgs> MessageReceived;

        /// <summary>
        /// Gets the unique identifier of the connection.
        /// </summary>
        /// <value>
        /// The guid.
        /// </value>
        Guid Guid { get; }

        /// <summary>
        /// Closes the connection.
        /// </summary>
        void Close();

        /// <summary>
        /// Subscribes the specified topic names.
        /// </summary>
        /// <param name="topics">The topic names.</param>
        /// <returns></returns>
        bool Subscribe(IEnumerable<string> topics);

        /// <summary>
        /// Unsubscribes this instance.
        /// </summary>
        void Unsubscribe();

        /// <summary>
        /// Sends the specified the specified message.
        /// </summary>
        /// <param name="topicName">Name of the topic.</param>
        /// <param name="message">The message.</param>
        bool Send(string topicName, byte[] message);
    }
}
