/*
 * Base broker that turns an IPubSubClient into a typed publish/subscribe API. Subscribe records
 * topics and handlers, and the first successful client subscription hooks the client's events,
 * creates a semaphore that caps concurrent message handling, and raises Connected. Each incoming
 * message is handled on a pool task: its bytes become TEventArgs, MessageReceived and the topic's
 * handlers run, then MessageProcessed fires. Send serializes the message, BinaryFormatter by
 * default, and retries through the client. Close, or a shutdown without auto-recovery, tears the
 * client down, and the shutdown path then resubscribes every remembered topic. Shared state is
 * guarded by lockObj and by locking subscribedActions.
 */
using Braroro.Elvovia.TC.Libs.Abstractions;
using Braroro.Elvovia.TC.Libs.Abstractions.Extensions;
using Braroro.Elvovia.TC.Libs.Abstractions.Logging;
using Braroro.Elvovia.TC.Libs.Abstractions.Util;
using Braroro.Elvovia.TC.Libs.PubSub.Config;
using Braroro.Elvovia.TC.Libs.PubSub.Events;
using Braroro.Elvovia.TC.Libs.PubSub.Exceptions;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.Serialization.Formatters.Binary;
using System.Text;
using System.Threading;
using System.Threading.Tasks;

namespace Braroro.Elvovia.TC.Libs.PubSub
{
	public abstract class PubSubBrokerBase<TMessage, TEventArgs> : IPubSubBroker<TMessage, TEventArgs> where TEventArgs : MessageBaseEventArgs<TMessage>
	{
		protected readonly IPubSubClient client;
		protected readonly IPubSubConfig config;
		/// <summary>
		/// Guards subscribedTopics, connection setup and teardown; when Close also needs
		/// subscribedActions it takes this lock first and that one second.
		/// </summary>
		protected readonly object lockObj = new object();
		private readonly MessageCounters counters = new MessageCounters();

		/// <summary>
		/// Set on the first successful subscription and cleared by CloseClient, so it doubles as
		/// the connected flag behind IsConnected.
		/// </summary>
		protected DateTime? connectionTime;
		private List<string> subscribedTopics = new List<string>();
		/// <summary>
		/// Created on first connect with MaxConcurrency permits and set to null on close; LogStatus
		/// reports "Not subscribed" while it is null.
		/// </summary>
		private SemaphoreSlim concurrencySemaphore;
		/// <summary>
		/// Handlers per topic; they survive CloseClient, so a resubscribe after a shutdown keeps
		/// delivering to them, and only Close clears them.
		/// </summary>
		private readonly Dictionary<string, List<Action<object, TEventArgs>>> subscribedActions = new Dictionary<string, List<Action<object, TEventArgs>>>();

		public event EventHandler<ConnectionEventArgs> Connected;
		public event EventHandler<ConnectionEventArgs> Disconnected;
		public event EventHandler<TEventArgs> MessageReceived;
		public event EventHandler<TEventArgs> MessageProcessed;
		public bool IsConnected => connectionTime.HasValue;

		protected PubSubBrokerBase(IPubSubClient client, IPubSubConfig config)
		{
			this.client = client ?? throw new ArgumentNullException(nameof(client));
			// A null config falls back to default PubSubConfig values.
			this.config = config ?? new PubSubConfig();
			// Hooks the static logger's status request; Dispose unhooks it, since the static event
			// would otherwise keep this broker reachable.
			Logger.LogStatus += LogStatus;
		}

		public string Name { get; set; }

		public bool Subscribe(string topic, Action<object, TEventArgs> handler)
		{
			return Subscribe(new string[] { topic }, handler);
		}

		public bool Subscribe(string[] topics, Action<object, TEventArgs> handler)
		{
			// Handlers are recorded whatever the subscription returns, and a topic repeated in the
			// array gets the handler added once per occurrence.
			var subscribed = Subscribe(topics);
			lock (subscribedActions)
			{
				foreach (var topic in topics)
				{
					// Creates the list for a topic seen for the first time, or appends the handler
					// to the existing list.
					subscribedActions.AddOrUpdate(topic, key => new List<Action<object, TEventArgs>> { handler }, (key, value) => { value.Add(handler); return value; });
				}
			}

			return subscribed;
		}

		public bool Subscribe(string topic)
		{
			return Subscribe(new string[] { topic });
		}

		public bool Subscribe(IEnumerable<string> topics)
		{
			if (topics == null)
				return false;

			// Duplicates and null or empty names are dropped; a null or effectively empty input
			// returns false without touching the client.
			topics = topics.Distinct().Where(x => !string.IsNullOrEmpty(x)).ToArray();
			if (topics.IsNullOrEmpty())
				return false;

			lock (lockObj)
			{
				// Only topics not yet subscribed reach the client; if all are already known the
				// call counts as success.
				topics = topics.Where(x => !subscribedTopics.Contains(x)).ToArray();
				if (!topics.Any())
					return true;

				try
				{
					// Client subscription is retried ConnectRetries times, ConnectRetryTime ms
					// apart; a false result leaves subscribedTopics unchanged.
					if (!Retry.Execute(() => client.Subscribe(topics), new RetryOptions()
					{
						Name = "Connect client",
						RetryInterval = TimeSpan.FromMilliseconds(config.ConnectRetryTime),
						NumRetries = config.ConnectRetries,
						OnFailure = (ex, retry) => Logger.Warn($"{LogPrefix}{ex.Message}. Attempt {retry + 2} of {config.ConnectRetryTime / 1000f} sec...", nameof(Subscribe), GetType().Name),
						OnFinalFailure = ex => Logger.Error(ex.Message, nameof(Subscribe), GetType().Name)
					}))
						return false;
					subscribedTopics = subscribedTopics.Union(topics).Distinct().ToList();
					// Later subscriptions only extend the topic list; the wiring below runs once
					// per connection.
					if (IsConnected)
						return true;

					// Wiring happens after the client accepted the topics, so handlers and the
					// semaphore exist before any delivery is counted as connected.
					concurrencySemaphore = new SemaphoreSlim(config.MaxConcurrency);
					counters.MaxPermitedConcurrency = config.MaxConcurrency;
					client.ConnectionSuccessful += ConnectionSuccessfulHanler;
					client.ConnectionShutdown += ConnectionShutdownHanler;
					client.Disconnected += DisconnectedHandler;
					client.MessageReceived += MessageReceivedHandler;
					connectionTime = Clock.Now;
					OnConnected(new ConnectionEventArgs());
					return true;
				}
				catch (Exception ex)
				{
					// Any failure unhooks and closes the client and resets the connected state
					// before the exception propagates.
					CloseClient();
					throw ex;
				}
			}
		}

		public bool Send(string topic, TMessage message)
		{
			return Send(topic, OnSerialize(message));
		}

		public bool Send(string[] topics, TMessage message)
		{
			if (topics == null)
				throw new ArgumentNullException(nameof(topics));

			var bytes = OnSerialize(message);
			// Max over bools is true if at least one send succeeded, and it evaluates every
			// element, so each topic gets a send; an empty array makes Max throw.
			return topics.Max(t => Send(t, bytes));
		}

		public bool Send(string topic, byte[] message)
		{
			if (string.IsNullOrEmpty(topic))
				throw new ArgumentNullException(nameof(topic));

			if (message == null)
				throw new ArgumentNullException(nameof(message));

			try
			{
				// Send failures are retried SendRetries times, SendRetryTime ms apart; only the
				// first retry is logged, and a final failure logs a warning and yields false.
				return Retry.Execute(() => client.Send(topic, message), new RetryOptions()
				{
					Name = "Send message",
					NumRetries = config.SendRetries,
					RetryInterval = TimeSpan.FromMilliseconds(config.SendRetryTime),
					OnFailure = (ex, retry) =>
					   {
						   if (retry == 0)
						   {
							   Logger.Warn($"{LogPrefix}Send failure:{ex.Message}. Attempt {retry + 2} of {config.SendRetries} in {config.SendRetryTime} ms...", nameof(Send), GetType().Name);
						   }
					   },
					OnFinalFailure = ex =>
					   {
						   if (ex is BrokerUnreachableException)
						   {
							   Logger.Warn(LogPrefix + $"Error sending message. Discart message. {ex.Message}", nameof(Send), GetType().Name);
						   }
						   else
						   {
							   Logger.Warn(LogPrefix + $"Error sending message. Discart message", ex, nameof(Send), GetType().Name);
						   }
					   }
				});
			}
			catch (Exception ex)
			{
				Logger.Error(LogPrefix + $"Error sending message", ex, nameof(Send), GetType().Name);
				return false;
			}
			finally
			{
				// The send counter is bumped for every call, successful or not.
				counters.MessageSend();
			}
		}

		public void Close()
		{
			lock (lockObj)
			{
				lock (subscribedActions)
				{
					subscribedActions.Clear();
				}
				subscribedTopics.Clear();
				CloseClient();
				// Disconnected is raised only here, not when the client itself disconnects or
				// shuts down.
				Disconnected?.SafeInvoke(this, new ConnectionEventArgs());
			}
		}

		protected virtual TEventArgs CreateEventArgs(MessageProtocolEventArgs e)
		{
			// Requires TEventArgs to have a public parameterless constructor.
			var eventArgs = Activator.CreateInstance<TEventArgs>();
			eventArgs.Topic = e.Topic;
			eventArgs.Message = OnDeserialize(e.Message);
			return eventArgs;
		}

		protected virtual byte[] OnSerialize(TMessage message)
		{
			// Serializes into memory, rewinds, and reads the whole stream back as the byte
			// payload; override together with OnDeserialize to change the wire format.
			using (MemoryStream memoryStream = new MemoryStream())
			{
				var binaryFormatter = new BinaryFormatter();
				binaryFormatter.Serialize(memoryStream, message);
				memoryStream.Position = 0;
				using (BinaryReader binaryReader = new BinaryReader(memoryStream, Encoding.UTF8))
				{
					return binaryReader.ReadBytes(Convert.ToInt32(memoryStream.Length));
				}
			}
		}

		protected virtual TMessage OnDeserialize(byte[] message)
		{
			using (MemoryStream memoryStream = new MemoryStream(message))
			{
				var binaryFormatter = new BinaryFormatter();
				return (TMessage)binaryFormatter.Deserialize(memoryStream);
			}
		}

		protected virtual bool IsValid(TMessage message)
		{
			return (message != null);
		}

		protected virtual void OnConnected(ConnectionEventArgs e)
		{
			Connected?.SafeInvoke(this, e);
		}

		private void CloseClient()
		{
			lock (lockObj)
			{
				if (client != null)
				{
					client.MessageReceived -= MessageReceivedHandler;
					client.ConnectionSuccessful -= ConnectionSuccessfulHanler;
					client.ConnectionShutdown -= ConnectionShutdownHanler;
					client.Disconnected -= DisconnectedHandler;
					client.Unsubscribe();
					client.Close();
				}
				// Nulling the semaphore does not affect in-flight message tasks, which hold their
				// own reference to it.
				concurrencySemaphore = null;
				connectionTime = null;
			}
		}

		private string LogPrefix
		{
			get
			{
				if (string.IsNullOrEmpty(Name))
					return string.Empty;

				return Name + " | ";
			}
		}

		private void LogStatus(object sender, LogStatusEventArgs e)
		{
			// Builds a status line such as "counters | 3 of 4, max N", where 3 is free permits, so
			// with MaxConcurrency 4 one message is in flight.
			var logBuilder = new StringBuilder();
			if (Name != null)
				logBuilder.Append(LogPrefix);
			logBuilder.Append(counters.ToString());
			logBuilder.Append(" | ");
			if (concurrencySemaphore != null)
			{
				logBuilder.Append($"{concurrencySemaphore.CurrentCount} of {config.MaxConcurrency}, max {counters.MaxLastMinuteConcurrency}");
			}
			else
			{
				logBuilder.Append("Not subscribed");
			}

			e.Source = GetType().Name;
			e.Messages = new string[] { logBuilder.ToString() };
			// Resets the per-minute figures, so each status line covers the time since the
			// previous status request.
			counters.ResetLastMinute();
		}

		private void MessageReceivedHandler(object sender, MessageProtocolEventArgs e)
		{
			// The local copy lets the task release the same semaphore even if CloseClient nulls
			// the field meanwhile.
			var semaphore = concurrencySemaphore;
			// Blocks the client's callback when MaxConcurrency messages are already being handled,
			// throttling delivery.
			semaphore.Wait();
			var task = Task.Factory.StartNew(() =>
			{
				Logger.Trace(LogPrefix + "Received message", nameof(MessageReceivedHandler), GetType().Name);
				TEventArgs eventArgs = default;
				try
				{
					counters.MessageReceived(semaphore.CurrentCount);
					eventArgs = CreateEventArgs(e);
					// Messages failing IsValid, null by default, reach no handlers, but the
					// finally block still releases the permit and raises MessageProcessed.
					if (!IsValid(eventArgs.Message))
						return;

					MessageReceived?.SafeInvoke(this, eventArgs, ex => Logger.Warn(LogPrefix + "Procesing message error", ex, nameof(MessageReceivedHandler), GetType().Name));

					// Check callbacks
					List<Action<object, TEventArgs>> list = null;
					lock (subscribedActions)
					{
						if (subscribedActions.TryGetValue(e.Topic, out var actions))
							list = actions.ToList();
					}
					if (list != null)
						list.ForEachSafe(a => a(this, eventArgs), ex => Logger.Warn(LogPrefix + "Procesing message error", ex, nameof(MessageReceivedHandler), GetType().Name));
				}
				catch (Exception ex)
				{
					Logger.Error(LogPrefix + "Handling message error", ex, nameof(MessageReceivedHandler), GetType().Name);
				}
				finally
				{
					semaphore.Release();
					// Raised after the permit is released; eventArgs is still null if
					// deserialization threw.
					MessageProcessed?.SafeInvoke(this, eventArgs, ex => Logger.Error(LogPrefix + ex.Message, ex, nameof(MessageReceivedHandler), GetType().Name));
				}
			});
			// With a single permit the callback also waits for the task, so messages are handled
			// strictly one at a time on the client's thread.
			if (config.MaxConcurrency == 1)
			{
				task.Wait();
			}
		}

		private void ConnectionSuccessfulHanler(object sender, ConnectionEventArgs e)
		{
			Logger.Info($"{LogPrefix}Client connected. {client}", nameof(ConnectionSuccessfulHanler), GetType().Name);
		}

		private void ConnectionShutdownHanler(object sender, ConnectionEventArgs e)
		{
			try
			{
				Logger.Warn($"{LogPrefix}Client connection shutdown. Try to reconnect. {client}", nameof(ConnectionShutdownHanler), GetType().Name);
				// When the client recovers on its own nothing is done; otherwise the broker
				// rebuilds the connection itself.
				if (!e.AutoRecovery)
				{
					CloseClient();
					string[] topics;
					lock (lockObj)
					{
						topics = subscribedTopics.ToArray();
						// Clearing the list stops Subscribe from filtering these topics out as
						// already subscribed; since CloseClient reset connectionTime, Subscribe
						// reruns the full connect wiring.
						subscribedTopics.Clear();
					}
					Subscribe(topics);
				}
			}
			catch (Exception ex)
			{
				// Reconnect failures are only logged.
				Logger.Error(ex, nameof(ConnectionShutdownHanler));
			}
		}

		private void DisconnectedHandler(object sender, ConnectionEventArgs e)
		{
			Logger.Info($"{LogPrefix}Client disconnected - reason: {e.Reason}. {client}", nameof(DisconnectedHandler), GetType().Name);
		}

		public override string ToString()
		{
			return $"{LogPrefix}{client}";
		}

		protected virtual void Dispose(bool disposing)
		{
			if (disposing)
			{
				// Disposed before Close, which then nulls the field.
				concurrencySemaphore?.Dispose();
				Close();
				(client as IDisposable)?.Dispose();
				Logger.LogStatus -= LogStatus;
			}
		}

		public void Dispose()
		{
			// Do not change this code. Put cleanup code in Dispose(bool disposing) above.
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		~PubSubBrokerBase()
		{
			// Do not change this code. Put cleanup code in Dispose(bool disposing) above.
			Dispose(false);
		}
	}
}
