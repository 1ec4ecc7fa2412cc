/*
 * Exercises the message brokers at two levels. The theory and the command test talk to real
 * RabbitMQ and MQTT servers configured by JSON settings. The command test also starts a second
 * process, so that a command from another process can be told apart from this process's own. The
 * remaining tests drive PubSubObjectBroker and CommandBroker over FakeClient, whose Receive and
 * Shutdown raise its events synchronously, to check send retries, per-topic callbacks,
 * resubscription after a shutdown and the dropping of stale commands. Two further tests check the
 * MQTT client options built from configuration.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Threading;
using System.Threading.Tasks;
using Braroro.Elvovia.Libs.ApplicationCommand;
using Braroro.Elvovia.Libs.IO;
using Braroro.Elvovia.Libs.Serialization;
using Braroro.Elvovia.TC.Libs.Abstractions;
using Braroro.Elvovia.TC.Libs.Abstractions.ServiceHosting;
using Braroro.Elvovia.TC.Libs.Abstractions.Util;
using Braroro.Elvovia.TC.Libs.ApplicationCommand;
using Braroro.Elvovia.TC.Libs.ApplicationCommand.Config;
using Braroro.Elvovia.TC.Libs.Messaging;
using Braroro.Elvovia.TC.Libs.Messaging.Mqtt.Config;
using Braroro.Elvovia.TC.Libs.PubSub;
using Braroro.Elvovia.TC.Libs.PubSub.Config;
using Braroro.Elvovia.TC.Libs.PubSub.Events;
using MQTTnet;
using Xunit;

namespace Messaging.Tests
{
    [Serializable]
    public class Payload
    {
        public string Text { get; set; }
    }

    public class BrokerTests
    {
        /// <summary>
        /// Encodes the messages fed to FakeClient; PubSubObjectBroker is given the same instance.
        /// </summary>
        private readonly IBinarySerializer serializer = new BinarySerializer(new FileHelper());

        // Needs rabbitmq-server and mosquitto on localhost at their default ports.
        [Theory]
        [InlineData("rabbitmq.json")]
        [InlineData("mqtt.json")]
        public void ObjectSentThroughMessageBrokerArrivesAtSubscriber(string settings)
        {
            var factory = TestFactory.Create(settings);
            // A queue name unique to each run keeps messages left from earlier runs or from the
            // other theory case from being received.
            var queue = "messaging-tests-" + Guid.NewGuid().ToString("N");
            // TrySetResult keeps the first delivery and ignores any later one; the wait below
            // gives up after 60 seconds.
            var received = new TaskCompletionSource<object>();
            using (var subscriber = factory.Resolve<IMessageBroker>())
            using (var sender = factory.Resolve<IMessageBroker>())
            {
                Assert.True(subscriber.Subscribe(queue, (s, e) => received.TrySetResult(e.Message)));
                Assert.True(sender.Send(queue, new Payload { Text = "hello" }));
                Assert.True(received.Task.Wait(TimeSpan.FromSeconds(60)));
            }
            Assert.Equal("hello", ((Payload)received.Task.Result).Text);
        }

        [Fact]
        public void CommandFromAnotherProcessReachesProcessorAndOwnIsDropped()
        {
            var factory = TestFactory.Create("rabbitmq.json", f =>
            {
                f.UseApplicationCommand();
                f.RegisterCommandProcessor<RecordingProcessor, TestCommand>();
            });
            // The listener is resolved by the full name of CommandListener and started before
            // anything is sent, so its subscription is in place when the commands arrive.
            var listener = factory.Resolve<IHostedService>(typeof(CommandListener).FullName);
            listener.StartAsync(CancellationToken.None).Wait();
            try
            {
                var processor = (RecordingProcessor)factory.Resolve<ICommandProcessor<TestCommand>>();
                // This process's own command; the final TryTake shows it never reaches the
                // processor.
                Assert.True(factory.Resolve<ICommandBroker>().Send(new TestCommand()));

                // DOTNET_HOST_PATH names the host when set; otherwise dotnet is looked up on the
                // path. The peer runs the test assembly's entry point and must exit with code 0
                // within 60 seconds.
                var dotnet = Environment.GetEnvironmentVariable("DOTNET_HOST_PATH") ?? "dotnet";
                using (var peer = Process.Start(new ProcessStartInfo(dotnet, $"\"{typeof(Program).Assembly.Location}\"") { UseShellExecute = false }))
                {
                    Assert.True(peer.WaitForExit(60000));
                    Assert.Equal(0, peer.ExitCode);
                }

                // The one command taken must carry a ProcessId other than this process's, and
                // nothing else may arrive within a further second.
                Assert.True(processor.Received.TryTake(out var command, TimeSpan.FromSeconds(60)));
                Assert.NotEqual(Application.ProcessId, command.ProcessId);
                Assert.False(processor.Received.TryTake(out _, TimeSpan.FromSeconds(1)));
            }
            finally
            {
                (listener as IDisposable)?.Dispose();
            }
        }

        [Fact]
        public void SendIsRetriedAfterAFailure()
        {
            // FailingSends 1 makes the first client send throw; with a retry time of 1 the broker
            // tries again, so the client counts two sends and Send still returns true.
            var client = new FakeClient { FailingSends = 1 };
            using (var broker = new PubSubObjectBroker(client, new PubSubConfig { SendRetryTime = 1 }, serializer))
            {
                Assert.True(broker.Send("queue", new Payload()));
            }
            Assert.Equal(2, client.Sends);
        }

        [Fact]
        public void CallbacksRunOnlyForTheirTopic()
        {
            var client = new FakeClient();
            var onA = new List<object>();
            var onB = new List<object>();
            using (var broker = new PubSubObjectBroker(client, new PubSubConfig { MaxConcurrency = 1 }, serializer))
            {
                broker.Subscribe("a", (s, e) => onA.Add(e.Message));
                broker.Subscribe("b", (s, e) => onB.Add(e.Message));
                // A message on topic a must reach the a callback and leave the b callback
                // untouched.
                client.Receive("a", serializer.Serialize("for a"));
            }
            Assert.Equal(new object[] { "for a" }, onA);
            Assert.Empty(onB);
        }

        [Fact]
        public void CallbacksRunAgainAfterAShutdownWithoutAutoRecovery()
        {
            var client = new FakeClient();
            var onA = new List<object>();
            using (var broker = new PubSubObjectBroker(client, new PubSubConfig { MaxConcurrency = 1 }, serializer))
            {
                broker.Subscribe("a", (s, e) => onA.Add(e.Message));
                // The shutdown event is raised with false as its second argument; the broker must
                // subscribe again, giving two Subscribe calls, and the message on a that follows
                // must still reach its callback.
                client.Shutdown();
                client.Receive("a", serializer.Serialize("after shutdown"));
            }
            Assert.Equal(new object[] { "after shutdown" }, onA);
            Assert.Equal(2, client.Subscribes);
        }

        [Fact]
        public void CommandOlderThanTheConnectionIsDropped()
        {
            var client = new FakeClient();
            var received = new List<CommandBase>();
            // Taken before the broker exists, so a command stamped at this time predates the
            // connection, while one stamped a second after Clock.Now does not.
            var beforeConnection = Clock.Now.AddSeconds(-1);
            using (var broker = new CommandBroker(client, new CommandConfig { Queue = "commands", MaxConcurrency = 1 }))
            {
                broker.MessageReceived += (s, e) => received.Add(e.Message);
                broker.Subscribe();
                // ProcessId other keeps both commands from being dropped as this process's own, so
                // only CreationTime separates them.
                client.Receive("commands", serializer.Serialize(new TestCommand { ProcessId = "other", CreationTime = beforeConnection }));
                client.Receive("commands", serializer.Serialize(new TestCommand { ProcessId = "other", CreationTime = Clock.Now.AddSeconds(1) }));
            }
            Assert.True(Assert.Single(received).CreationTime > beforeConnection);
        }

        [Fact]
        public void MqttTlsValidatesServerCertificatesUnlessTurnedOff()
        {
            // Only UseTls is set, and the options must then carry no custom certificate validation
            // handler and must not allow untrusted certificates.
            var config = new MqttConfiguration { Channel = new ChannelSettings { Server = "localhost", Tls = new TlsSettings { UseTls = true } } };
            var tls = ((MqttClientTcpOptions)config.GetClientOptions(new Crypter()).ChannelOptions).TlsOptions;
            Assert.Null(tls.CertificateValidationHandler);
            Assert.False(tls.AllowUntrustedCertificates);
        }

        [Fact]
        public void MqttProtocolVersionIsAppliedWithoutCredentials()
        {
            // The configured protocol version must map to MQTTnet's V310 even though no
            // credentials are set.
            var config = new MqttConfiguration { Channel = new ChannelSettings { Server = "localhost" }, ProtocolVersion = MqttProtocolVersion.V310 };
            Assert.Equal(MQTTnet.Formatter.MqttProtocolVersion.V310, config.GetClientOptions(new Crypter()).ProtocolVersion);
        }

        /// <summary>
        /// Counts sends and subscriptions and raises MessageReceived or ConnectionShutdown only
        /// when a test calls Receive or Shutdown; ConnectionSuccessful and Disconnected are never
        /// raised.
        /// </summary>
        private class FakeClient : IPubSubClient
        {
            public int FailingSends { get; set; }
            public int Sends { get; private set; }
            public Guid Guid { get; } = Guid.NewGuid();

            public event EventHandler<ConnectionEventArgs> ConnectionSuccessful;
            public event EventHandler<ConnectionEventArgs> Disconnected;
            public event EventHandler<ConnectionEventArgs> ConnectionShutdown;
            public event EventHandler<MessageProtocolEventArgs> MessageReceived;

            public void Close() { }
            public int Subscribes { get; private set; }
            /// <summary>
            /// Counts every call and reports success.
            /// </summary>
            public bool Subscribe(IEnumerable<string> topics) => ++Subscribes > 0;
            public void Unsubscribe() { }

            public bool Send(string topicName, byte[] message)
            {
                // Every attempt is counted, failing ones included, and the first FailingSends
                // attempts throw IOException.
                if (Sends++ < FailingSends)
                    throw new IOException("broker down");
                return true;
            }

            public void Receive(string topic, byte[] message) => MessageReceived?.Invoke(this, new MessageProtocolEventArgs(topic, message));

            public void Shutdown() => ConnectionShutdown?.Invoke(this, new ConnectionEventArgs("closed", false));
        }
    }
}
