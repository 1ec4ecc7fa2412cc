/*
 * Contract for a typed publish/subscribe broker: subscribe to topics with optional per-topic
 * handlers, send typed or raw byte messages to one or many topics, and observe connection and
 * message lifecycle through events.
 */
using Braroro.Elvovia.TC.Libs.PubSub.Events;
using System;
using System.Collections.Generic;

namespace Braroro.Elvovia.TC.Libs.PubSub
{
	public interface IPubSubBroker<TMessage, TEventArgs> : IDisposable where TEventArgs : MessageBaseEventArgs<TMessage>
	{
		event EventHandler<ConnectionEventArgs> Connected;

		event EventHandler<ConnectionEventArgs> Disconnected;

		event EventHandler<TEventArgs> MessageReceived;

		event EventHandler<TEventArgs> MessageProcessed;

		string Name { get; set; }

		bool Subscribe(string topic, Action<object, TEventArgs> handler);

		bool Subscribe(string[] topics, Action<object, TEventArgs> handler);

		bool Subscribe(string topicName);

		bool Subscribe(IEnumerable<string> topics);

		bool Send(string topic, TMessage message);

		bool Send(string[] topics, TMessage message);

		bool Send(string topic, byte[] message);

		void Close();
	}
}
