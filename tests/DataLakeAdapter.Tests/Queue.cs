/*
 * Every instance opens its own connection and channel, declares the named queue as non-durable,
 * non-exclusive and not auto-deleting, and purges it, so each test starts from an empty queue.
 * Publish sends through the default exchange, with the queue name as the routing key. Read polls
 * the queue until it has enough messages or the time runs out.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Text;
using System.Threading;
using RabbitMQ.Client;

namespace DataLakeAdapter.Tests
{
    /// <summary>A queue on the rabbitmq-server at localhost, declared as the program declares it and emptied.</summary>
    internal sealed class Queue : IDisposable
    {
        private readonly IConnection connection = new ConnectionFactory { HostName = "localhost" }.CreateConnection();
        private readonly IModel channel;
        private readonly string name;

        public Queue(string name)
        {
            this.name = name;
            channel = connection.CreateModel();
            channel.QueueDeclare(name, false, false, false, null);
            channel.QueuePurge(name);
        }

        public void Publish(string json) => channel.BasicPublish(string.Empty, name, null, Encoding.UTF8.GetBytes(json));

        /// <summary>The messages that arrive within the wait.</summary>
        public List<string> Read(int count = 1, double seconds = 60)
        {
            var messages = new List<string>();
            var watch = Stopwatch.StartNew();
            while (messages.Count < count && watch.Elapsed < TimeSpan.FromSeconds(seconds))
            {
                // With auto-acknowledge set, every message read is removed from the queue, so a
                // later Read cannot see it again.
                var got = channel.BasicGet(name, true);
                if (got == null)
                {
                    Thread.Sleep(50);
                    continue;
                }

                messages.Add(Encoding.UTF8.GetString(got.Body.ToArray()));
            }

            // Returns fewer than count messages when the wait runs out, and an empty list when
            // none arrived.
            return messages;
        }

        public void Dispose()
        {
            channel.Dispose();
            connection.Dispose();
        }
    }
}
