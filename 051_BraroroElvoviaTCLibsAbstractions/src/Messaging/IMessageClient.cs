/*
 * Contract for a topic-based message client that sends raw byte payloads to named topics, delivers
 * received payloads through MessageReceived and raises Connected and Disconnected events.
 */
using System;

namespace Braroro.Elvovia.TC.Libs.Abstractions.Messaging
{
    public interface IMessageClient
    {
        event EventHandler<MessageBrokerConnectionArgs> Connected;

        event EventHandler<MessageBrokerConnectionArgs> Disconnected;

        event EventHandler<MessageArgs> MessageReceived;

        void Connect();
       
        void Close();

        bool Subscribe(string topicName);

        void Unsubscribe();

        bool Send(string topicName, byte[] message);
        
    }
}
