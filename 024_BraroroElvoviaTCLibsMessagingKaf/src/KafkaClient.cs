/*
 * Wraps a Confluent consumer and producer behind the pub/sub client interface. Both are created
 * lazily on first use from the sections that GetConfig resolves with this instance's Guid, and
 * creation runs under one lock. Subscribe starts a background loop that consumes messages and
 * raises MessageReceived until the cancellation source made with the consumer is cancelled. Send
 * queues messages and only logs delivery failures. Close cancels and awaits the loop, closes the
 * consumer, flushes the producer and then disposes.
 */
using Confluent.Kafka;
using Braroro.Elvovia.TC.Libs.Abstractions.Extensions;
using Braroro.Elvovia.TC.Libs.Abstractions.Logging;
using Braroro.Elvovia.TC.Libs.Abstractions.Util;
using Braroro.Elvovia.TC.Libs.PubSub;
using Braroro.Elvovia.TC.Libs.PubSub.Events;
using Braroro.Elvovia.TC.Libs.PubSub.Exceptions;
using Braroro.Elvovia.TC.Libs.Messaging.Kafka.Config;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace Braroro.Elvovia.TC.Libs.Messaging.Kafka
{
    public class KafkaClient : IKafkaClient, IPubSubClient, IDisposable
    {
        /// <summary>
        /// Fixed per instance and passed to GetConfig, so any generated consumer group id is unique
        /// to this client.
        /// </summary>
        public Guid Guid { get; } = Guid.NewGuid();

        public event EventHandler<ConnectionEventArgs> ConnectionSuccessful;
        public event EventHandler<ConnectionEventArgs> Disconnected;
        public event EventHandler<ConnectionEventArgs> ConnectionShutdown;

        public event EventHandler<MessageProtocolEventArgs> MessageReceived;

        private readonly IKafkaConfiguration config;

        private readonly ICrypter crypter;

        /// <summary>
        /// Created along with each consumer and set to null by Close and Dispose. The receive loop
        /// stops when it is null or cancelled.
        /// </summary>
        private CancellationTokenSource cancellation;

        private Task receiveLoop;

        private IConsumer<Ignore, byte[]> consumer;

        private IProducer<Null, byte[]> producer;

        /// <summary>
        /// Accessing this property builds the consumer on first use. CreateConsumer rechecks the
        /// field under the lock and returns it if it is already set.
        /// </summary>
        private IConsumer<Ignore, byte[]> Consumer => consumer ?? (consumer = CreateConsumer());

        private IProducer<Null, byte[]> Producer => producer ?? (producer = CreateProducer());

        /// <summary>
        /// Set only when the producer is created, so it stays zero until then.
        /// </summary>
        private int sendTimeout;
        private readonly object lockObj = new object();

        public KafkaClient(IKafkaConfiguration config, ICrypter crypter)
        {
            this.config = config ?? throw new ArgumentNullException(nameof(config));
            this.crypter = crypter ?? throw new ArgumentNullException(nameof(crypter));
        }

        public bool Subscribe(IEnumerable<string> topics)
        {
            // Null or empty input returns false without creating a consumer or starting a loop.
            if (topics.IsNullOrEmpty())
                return false;

            // The first access creates the consumer and its cancellation source, so
            // cancellation.Token below is available.
            Consumer.Subscribe(topics);
            Logger.Trace("Subscribe to " + string.Join("; ", topics));
            // A receive loop is started only when none is running, so repeated subscriptions
            // share one loop on the same consumer.
            lock (lockObj)
            {
                if (receiveLoop == null || receiveLoop.IsCompleted)
                    receiveLoop = Task.Run(() => MessageReceivedHandler(), cancellation.Token);
            }
            return true;
        }

        //do not dispose/close - kafka client cannot be closed once
        public void Unsubscribe()
        {
            // Uses the field rather than the property, so no consumer is created here. A running
            // receive loop keeps going.
            consumer?.Unsubscribe();
        }

        public void Close()
        {
            if (cancellation != null)
            {
                // Cancelling first makes a blocked Consume call return, so the wait below can
                // finish.
                cancellation.Cancel();
                WaitForReceiveLoop();
                cancellation = null;
            }

            if (consumer != null)
            {
                consumer.Close();
                consumer.Dispose();
                consumer = null;
                // Raised only if a consumer existed.
                Disconnected?.Invoke(this, new ConnectionEventArgs());
            }

            if (producer != null)
            {
                // Waits up to sendTimeout for queued messages. For example, RequestTimeoutMs 30000
                // gives 31000 ms.
                producer.Flush(TimeSpan.FromMilliseconds(sendTimeout));
                producer.Dispose();
                producer = null;
            }
            // At this point the fields are already null, so Dispose mostly suppresses
            // finalization.
            Dispose();
        }

        public bool Send(string topicName, byte[] message)
        {
            Logger.Trace($"Sending {message.Length} bytes to {topicName}");

            // Produce queues the message and returns. The callback runs later, so Send returns
            // true whatever the delivery outcome.
            Producer.Produce(topicName, new Message<Null, byte[]> { Value = message }, (deliveryReport) =>
            {
                if (deliveryReport.Error.IsError)
                {
                    Logger.Error($"Error during sending {deliveryReport.Error.Reason} PersistenceStatus {deliveryReport.Status}");
                    return;
                }

                // A report without an error can still fall short of Persisted, and that case is
                // logged too.
                if (deliveryReport.Status != PersistenceStatus.Persisted)
                {
                    Logger.Error($"Error during sending PersistenceStatus {deliveryReport.Status}");
                    return;
                }
            });
            return true;
        }

        private IConsumer<Ignore, byte[]> CreateConsumer()
        {
            lock (lockObj)
            {
                if (consumer != null)
                {
                    return consumer;
                }

                var newConfig = config.GetConfig<ConsumerConfig>(Guid, crypter);
                var newConsumer = new ConsumerBuilder<Ignore, byte[]>(newConfig)
                    .SetErrorHandler((sender, error) => ConsumerErrorHandler(error))
                    .SetLogHandler((sender, log) => ConsumerLogHandler(log)).Build();
                Logger.Info("Create Consumer -> client.id: " + newConfig.ClientId + " - group.id: " + newConfig.GroupId);
                Logger.Trace(ToLog(newConfig));
                // Each new consumer gets a fresh source, so a Subscribe after Close gets a token
                // that is not cancelled.
                cancellation = new CancellationTokenSource();
                // Raised once the consumer object is built.
                ConnectionSuccessful?.Invoke(this, new ConnectionEventArgs("Connection sucessfull"));
                return newConsumer;
            }
        }

        private IProducer<Null, byte[]> CreateProducer()
        {
            lock (lockObj)
            {
                if (producer != null)
                {
                    return producer;
                }
                var newConfig = config.GetConfig<ProducerConfig>(Guid, crypter);
                // With RequestTimeoutMs unset, this gives 5000 + 1000 = 6000 ms.
                sendTimeout = (newConfig.RequestTimeoutMs ?? 5_000) + 1000;
                var newProducer = new ProducerBuilder<Null, byte[]>(newConfig)
                    .SetErrorHandler((sender, error) => ProducerErrorHandler(error))
                    .SetLogHandler((sender, log) => ProducerLogHandler(log)).Build();
                Logger.Info($"Create Producer -> client.id: {newConfig.ClientId}.");
                Logger.Trace(ToLog(newConfig));

                return newProducer;
            }
        }

        private void MessageReceivedHandler()
        {
            while (cancellation != null && !cancellation.IsCancellationRequested)
            {
                try
                {
                    // Consume observes the token, so cancellation ends a blocked call.
                    var receivedMessage = Consumer.Consume(cancellation.Token);
                    var messagePacket = new MessageProtocolEventArgs(receivedMessage.Topic, receivedMessage.Message.Value);
                    Logger.Trace($"Message received. {messagePacket}");
                    MessageReceived?.Invoke(this, messagePacket);
                }
                catch (OperationCanceledException)
                {
                    // Cancellation through Close or Dispose ends the loop.
                    break;
                }
                catch (AccessViolationException ex)
                {
                    // Logged as an unreachable broker, and consuming resumes.
                    Logger.Error(new BrokerUnreachableException(ex.Message));
                    continue;
                }
                catch (ConsumeException consumeException)
                {
                    // For unknown-topic errors the log adds the current subscription list.
                    if (consumeException.Error.Reason.Contains("Unknown topic"))
                    {
                        Logger.Error(new MessageReceivedException($"[topic: <{string.Join(",", Consumer.Subscription)}>] {consumeException.Error.Reason}", consumeException));
                    }
                    else
                    {
                        Logger.Error(new MessageReceivedException(consumeException.Error.Reason, consumeException));
                    }
                    continue;
                }
                catch (Exception exception)
                {
                    // Any other failure is logged, and the loop runs again.
                    Logger.Error(new MessageReceivedException("KafkaClient.MessageReceivedHandler: " + exception.Message, exception));
                }
            }
        }

        private static void AdminErrorHandler(Error error)
        {
            Logger.Trace($"Admin error {error.Code}: {error.Reason}");
        }

        private static void ProducerErrorHandler(Error error)
        {
            Logger.Warn($"Producer error {error.Code}: {error.Reason}");
        }

        private void ConsumerErrorHandler(Error error)
        {
            Logger.Trace($"Consumer error {error.Code}: {error.Reason}");
            // Raises ConnectionShutdown for fatal errors, broker-side errors or all brokers down.
            // Other local errors are only traced.
            if (error.IsFatal || !error.IsLocalError || error.Code == ErrorCode.Local_AllBrokersDown)
            {
                ConnectionShutdown?.Invoke(this, new ConnectionEventArgs(error.Reason));
            }
        }

        private static void AdminLogHandler(LogMessage log)
        {
            Logger.Trace($"Admin {log.Level}: {log.Message}");
        }

        private static void ProducerLogHandler(LogMessage log)
        {
            Logger.Info($"Producer {log.Level}: {log.Message}");
        }

        private static void ConsumerLogHandler(LogMessage log)
        {
            Logger.Trace($"Consumer {log.Level}: {log.Message}");
        }

        /// <summary>
        /// Produces one line per non-null setting, sorted by name, and masks any key containing
        /// Password, Secret or Pem so decrypted secrets never reach the log.
        /// </summary>
        private static IEnumerable<string> ToLog(object config)
        {
            return config.GetPropertyValues()
                .Where(x => x.Value != null)
                .OrderBy(x => x.Key)
                .Select(x => $"   - {x.Key}={(IsSecret(x.Key) ? "***" : x.Value)}");
        }

        /// <summary>
        /// The match is a case-insensitive substring, so SaslPassword, SslKeyPassword and
        /// SslKeystorePassword are all masked.
        /// </summary>
        private static bool IsSecret(string key)
        {
            return key.IndexOf("Password", StringComparison.OrdinalIgnoreCase) >= 0
                || key.IndexOf("Secret", StringComparison.OrdinalIgnoreCase) >= 0
                || key.IndexOf("Pem", StringComparison.OrdinalIgnoreCase) >= 0;
        }

        private void WaitForReceiveLoop()
        {
            var loop = receiveLoop;
            // Skipped when no loop exists, or when called from inside the loop (for example from a
            // MessageReceived handler calling Close), since a task waiting on itself would never
            // finish.
            if (loop == null || Task.CurrentId == loop.Id)
                return;
            try
            {
                loop.Wait();
            }
            catch (AggregateException)
            {
            }
        }

        public override string ToString()
        {
            // Appends the bootstrap server list, or nothing when it is unset.
            return $"{nameof(KafkaClient)} {config}";
        }

        #region dispose

        /// <summary>
        /// The same cleanup runs from the finalizer, where disposing is false and the receive loop
        /// is not awaited.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                cancellation?.Cancel();
                WaitForReceiveLoop();
            }
            // Runs in both paths. Unlike Close, this disposes the producer without flushing it
            // first.
            cancellation?.Dispose();
            cancellation = null;

            producer?.Dispose();
            producer = null;

            consumer?.Dispose();
            consumer = null;
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        ~KafkaClient()
        {
            Dispose(false);
        }

        #endregion
    }
}
