/*
 * Wraps one RabbitMQ connection, one channel and one consumer, each created lazily on first use
 * through a chain: the consumer needs the channel and the channel needs the connection. Subscribe
 * and Send declare each queue with its per-queue settings before consuming or publishing, and
 * deliveries are raised as MessageReceived events. Lazy creation, Close and Unsubscribe share one
 * lock, and Close nulls every field so the next use reopens the connection.
 */
using Braroro.Elvovia.TC.Libs.Abstractions.Extensions;
using Braroro.Elvovia.TC.Libs.Abstractions.Logging;
using Braroro.Elvovia.TC.Libs.Messaging.RabbitMq.Config;
using Braroro.Elvovia.TC.Libs.PubSub;
using Braroro.Elvovia.TC.Libs.PubSub.Events;
using Braroro.Elvovia.TC.Libs.PubSub.Exceptions;
using System;
using System.Collections.Generic;
using RabbitMQ.Client;
using RabbitMQ.Client.Events;

namespace Braroro.Elvovia.TC.Libs.Messaging.RabbitMq
{
    /// <summary>
    /// RabbitMQ client declaring queues, that can be flagged as: Durable, Exclusive and/or AutoDelete
    /// Durable set to the queue survive on server restart or crash,
    /// AutoDelete means, that queue is deleted, when last subscriber to this queue is removed
    /// Exclusive means, that queue is used only by one connection and is deleted when that connection closes
    /// </summary>
    public class RabbitMqClient : IRabbitMqClient, IPubSubClient
    {
        #region Properties
        public Guid Guid { get; } = Guid.NewGuid();
        private IConnection connection;
        /// <summary>
        /// Lazy accessors call a Create method, which rechecks the field inside lockObj and returns
        /// the existing instance if one is already stored.
        /// </summary>
        private IConnection Connection => connection ?? (connection = CreateConnection());

        private IModel model;
        private IModel Model => model ?? (model = CreateModel());

        private EventingBasicConsumer consumer;
        private EventingBasicConsumer Consumer => consumer ?? (consumer = CreateConsumer());

        private readonly IRabbitMqConfiguration config;

        /// <summary>
        /// Monitor locks are reentrant, so CreateConsumer reaching CreateModel and CreateConnection
        /// on the same thread does not deadlock.
        /// </summary>
        private readonly object lockObj = new object();
        #endregion


        #region Constructor
        public RabbitMqClient(IRabbitMqConfiguration config)
        {
            // A null config falls back to defaults: localhost:5672 and no queue entries, so every
            // queue is declared with false flags.
            this.config = config ?? new RabbitMqConfiguration();
        }
        #endregion Constructor


        #region Public Methods

        /// <summary>
        /// Opens the connection and its channel now instead of on first use.
        /// </summary>
        public void Connect()
        {
            // Reading Model runs CreateModel, which in turn opens the connection.
            _ = this.Model;
        }

        public bool Subscribe(IEnumerable<string> topics)
        {
            // Null or empty topics return false without opening a connection.
            if (topics.IsNullOrEmpty()) return false;

            foreach (var topic in topics)
            {
                this.QueueDeclare(topic);
                // autoAck is true, so the broker treats each message as acknowledged once
                // delivered; every topic shares the one Consumer.
                this.Model.BasicConsume(topic, true, this.Consumer);
                Logger.Trace($"Subscribe to topic {topic}");
            }
            return true;
        }

        public void Unsubscribe()
        {
            lock (lockObj)
            {
                // Detaching the handler stops MessageReceived events; the next Subscribe builds a
                // new consumer through the Consumer accessor.
                if (consumer == null) return;
                consumer.Received -= MessageReceivedHanler;
                consumer = null;
                Logger.Trace($"Unsubscribe from topics");
            }
        }

        public void Close()
        {
            lock (lockObj)
            {
                if (connection != null)
                {
                    connection.Close();
                    connection.ConnectionShutdown -= ConnectionShutdownHandler;
                    connection.Dispose();
                    connection = null;
                    Logger.Debug($"Connection closed");
                }

                if (model != null)
                {
                    model.Close();
                    model.Dispose();
                    model = null;

                    // Disconnected is raised only when a channel existed, not when only the
                    // connection was open.
                    Disconnected?.Invoke(this, new ConnectionEventArgs());
                    Logger.Debug($"Chanel closed");
                }

                if (consumer != null)
                {
                    consumer.Received -= MessageReceivedHanler;
                    consumer = null;
                    Logger.Debug($"Consumer closed");
                }
            }
        }

        public bool Send(string topicName, byte[] message)
        {
            // Declaring first makes sure the queue exists with its configured flags before
            // publishing; a null message throws at message.Length after this declare.
            this.QueueDeclare(topicName);
            Logger.Trace($"Send to {topicName} {message.Length} bytes");
            // The empty exchange name is RabbitMQ's default exchange, which routes by queue name,
            // so topicName is the target queue; no basic properties are set.
            Model.BasicPublish(string.Empty, topicName, null, message);
            return true;
        }
        #endregion Public Methods

        #region EventHandlers

        private void ConnectionShutdownHandler(object sender, ShutdownEventArgs e)
        {
            // Exceptions from subscribers are caught and logged so they do not flow back into the
            // RabbitMQ client's event dispatch.
            try
            {
                Logger.Warn($"Connection Shutdown. {e.Cause}");
                this.ConnectionShutdown?.Invoke(this, new ConnectionEventArgs($"Connection Shutdown. {e.Cause}", true));

            }
            catch (Exception exc)
            {
                Logger.Log(exc);
            }
        }

        private void MessageReceivedHanler(object sender, BasicDeliverEventArgs e)
        {
            // Same catch-and-log as the shutdown handler; the body is passed on as a byte array
            // together with the routing key as the topic.
            try
            {
                Logger.Trace($"Message received {e.RoutingKey}: {e.Body.Length} bytes");
                MessageReceived?.Invoke(this, new MessageProtocolEventArgs(e.RoutingKey, e.Body.ToArray()));
            }
            catch (Exception exc)
            {
                Logger.Log(exc);
            }
        }
        #endregion EventHandlers


        #region Private Methods
        private void QueueDeclare(string queue)
        {
            // Settings come from GetQueueConfiguration's fallback chain, so an unlisted queue uses
            // the default entry or false flags.
            var queueConfig = config.GetQueueConfiguration(queue);
            this.Model.QueueDeclare(
                queue,
                queueConfig.Durable,
                queueConfig.Exclusive,
                queueConfig.AutoDelete,
                queueConfig.Arguments);
        }

        private IConnection CreateConnection()
        {
            lock (lockObj)
            {
                if (this.connection != null) return connection;

                ConnectionFactory factory = config.GetConnection();
                try
                {
                    var conn = factory.CreateConnection();
                    conn.ConnectionShutdown += ConnectionShutdownHandler;

                    Logger.Debug($"Create connection {factory.ToLog()}");
                    return conn;
                }
                catch (RabbitMQ.Client.Exceptions.BrokerUnreachableException e)
                {
                    // Rethrows as the PubSub BrokerUnreachableException, adding endpoint, user and
                    // SSL state from ToLog plus ClarifyMessage of the inner error.
                    throw new BrokerUnreachableException($"Broker Unreachable: {factory.ToLog()} | {e.ClarifyMessage()}", e);
                }
            }
        }

        private EventingBasicConsumer CreateConsumer()
        {
            lock (lockObj)
            {
                if (consumer != null) return consumer;

                // Building the consumer reads Model, so the channel and connection are opened
                // first if needed.
                var cons = new EventingBasicConsumer(Model);
                cons.Received += MessageReceivedHanler;
                // ConnectionSuccessful fires when the consumer is built, on the first Subscribe
                // after construction, Close or Unsubscribe.
                this.ConnectionSuccessful?.Invoke(this, new ConnectionEventArgs("Connection sucessfull"));

                Logger.Debug($"Consumer connection sucessfull");
                return cons;
            }
        }

        private IModel CreateModel()
        {
            lock (lockObj)
            {
                if (model != null) return model;
                var mdl = this.Connection.CreateModel();
                Logger.Debug($"Model created");
                return mdl;
            }
        }


        #endregion Private Methods


        #region PubSub client implementation

        public event EventHandler<ConnectionEventArgs> ConnectionSuccessful;
        public event EventHandler<ConnectionEventArgs> Disconnected;
        public event EventHandler<ConnectionEventArgs> ConnectionShutdown;
        public event EventHandler<MessageProtocolEventArgs> MessageReceived;

        #endregion

        #region Standard Object Methods
        public override string ToString()
        {
            return $"{nameof(RabbitMqClient)} {this.config}";
        }
        #endregion Standard Object Methods


    }
}
