/*
 * Runs the adapter end to end against a local TLS dispatcher on a free port and a message-broker
 * topic made for each test. Link creates the dispatcher, builds the adapter's factory from
 * appsettings.json, points the REST client and topics at the dispatcher, and starts the single
 * hosted service on a background task. Tests then read the dispatcher's blocking collections
 * (authorizations, accepted connections, datagrams) with a timeout, publish to the topic, and wait
 * for log lines that LogRecord collects for branches that show nowhere else.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Braroro.Elvovia.Libs.DependencyInjection;
using Braroro.Elvovia.Libs.DependencyInjection.Unity;
using Braroro.Elvovia.Libs.IO;
using Braroro.Elvovia.Libs.Serialization;
using Braroro.Elvovia.TC.Libs.Abstractions;
using Braroro.Elvovia.TC.Libs.Abstractions.Logging;
using Braroro.Elvovia.TC.Libs.Abstractions.Rest;
using Braroro.Elvovia.TC.Libs.Abstractions.ServiceHosting;
using Braroro.Elvovia.TC.Libs.Config.Json;
using Braroro.Elvovia.TC.Libs.Json.Newtonsoft;
using Braroro.Elvovia.TC.Libs.Messaging.RabbitMq;
using Braroro.Elvovia.TC.Omnia.IVRIDispatcherAdapter;
using Braroro.Elvovia.TC.Omnia.IVRIDispatcherAdapter.Config;
using Com.Garlabex.Asn1.Runtime;
using IvriDispatcher;
using Newtonsoft.Json.Linq;
using Xunit;
using E = braroro.elvovia.its.etsi.ts;

// One adapter per test, each against its own dispatcher stand-in and broker topic; the log is shared.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace IVRIDispatcherAdapter.Tests
{
    public class AdapterTests
    {
        /// <summary>
        /// Only an upper bound: each TryTake or WaitFor returns as soon as the item or line
        /// appears.
        /// </summary>
        private static readonly TimeSpan Wait = TimeSpan.FromSeconds(60);

        /// <summary>
        /// Installs the recorder once, before any test here runs, so every adapter started in this
        /// process logs into the same queue.
        /// </summary>
        static AdapterTests() => Logger.Initialize(new LogRecord());

        [Fact]
        public void AuthorisesConnectsOverTlsSendsTheTokenAndSubscribes()
        {
            using var link = new Link("tok-1");

            Assert.True(link.Dispatcher.Authorizations.TryTake(out var authorization, Wait));
            Assert.Equal("adapter-key", authorization.XAuthorization);
            var body = JObject.Parse(authorization.Body);
            // The tuple compares all four body fields in one assertion.
            Assert.Equal(("omnia", "producer", "tls", "token"), ((string)body["domain"], (string)body["type"], (string)body["protocol"], (string)body["details"]["securityMode"]));
            Assert.Equal(new[] { "00011234", "00011235" }, body["details"]["tlcIdentifiers"].Values<string>());

            // The dispatcher's entry for the accepted connection; the token datagram must carry
            // the same value.
            Assert.True(link.Dispatcher.Versions.TryTake(out var connection, Wait));
            Assert.True(link.Dispatcher.Datagrams.TryTake(out var token, Wait));
            // The datagram sent first on that connection has type 1 and carries the dispatcher's
            // token as ASCII text.
            Assert.Equal((connection, (byte)1, "tok-1"), (token.Connection, token.Type, Encoding.ASCII.GetString(token.Data)));

            // A one-byte payload; this test only waits for the log line showing that the broker
            // message arrived.
            link.Publisher.Send(link.Topic, new byte[] { 0x30 });
            Assert.True(LogRecord.WaitFor("Message broker message received"));
        }

        [Fact]
        public void SpatemFromTheBrokerStopsAtTheLicenceCheckAndSendsNoDatagram()
        {
            // Overrides the configured TimeOutReceiveTcpResponse before the adapter starts.
            using var link = new Link("tok-1", timeout: 30);
            // Waiting for the token datagram ensures the adapter is connected before the broker
            // message is published.
            Assert.True(link.Dispatcher.Datagrams.TryTake(out _, Wait));

            // Two intersections, which the adapter would send as two type-5 datagrams: the SPATEM must go
            // over the broker in PER, whose encoding (like the adapter's decoding) needs the licence.
            var spatem = new E.SPATEM(new E.ItsPduHeader(2, 4, 77), new E.SPAT(new E.IntersectionStateList(new[] { Intersection(1234), Intersection(1235) })));
            // The test expects PER encoding to throw the licence exception here, which is why the
            // payload sent below is written out by hand.
            Assert.Throws<Asn1LicenseException>(() => spatem.Encode(new Asn1PerEncodeBuffer(false)));

            link.Publisher.Send(link.Topic, new byte[] { 0x02, 0x04, 0x00, 0x4D });
            Assert.True(LogRecord.WaitFor("Error on decode Spatem ASN.1 runtime licence not valid"));
            // One second with no datagram, and the first authorization still the only one queued,
            // show that decoding stopped the message and caused no reconnect.
            Assert.False(link.Dispatcher.Datagrams.TryTake(out _, TimeSpan.FromSeconds(1)));
            Assert.Single(link.Dispatcher.Authorizations);
        }

        [Fact]
        public void EmptyTokenMakesItAuthoriseAgainAfterTheTimeout()
        {
            // The dispatcher answers the first authorization with an empty token.
            using var link = new Link("");

            Assert.True(link.Dispatcher.Authorizations.TryTake(out _, Wait));
            var refused = DateTime.UtcNow;
            // Changed only after the first authorization was seen, so the token arrives only
            // through a second authorization.
            link.Dispatcher.Token = "tok-2";
            Assert.True(link.Dispatcher.Authorizations.TryTake(out _, Wait));
            // The second authorization must come more than 1.5 seconds after the first was taken,
            // so the adapter waited before asking again.
            Assert.True(DateTime.UtcNow - refused > TimeSpan.FromSeconds(1.5));

            Assert.True(link.Dispatcher.Datagrams.TryTake(out var token, Wait));
            Assert.Equal("tok-2", Encoding.ASCII.GetString(token.Data));
        }

        [Fact]
        public void BrokerMessageAfterSilencePastTheTimeoutMakesItReconnect()
        {
            using var link = new Link("tok-1");
            Assert.True(link.Dispatcher.Datagrams.TryTake(out var first, Wait));

            // 2.5 seconds with no traffic before the broker message arrives.
            Thread.Sleep(TimeSpan.FromSeconds(2.5));
            link.Publisher.Send(link.Topic, new byte[] { 0x30 });

            // The first authorization was never taken in this test, so these two takes are the
            // original one and the one from the reconnect.
            Assert.True(link.Dispatcher.Authorizations.TryTake(out _, Wait));
            Assert.True(link.Dispatcher.Authorizations.TryTake(out _, Wait));
            Assert.True(link.Dispatcher.Datagrams.TryTake(out var second, Wait));
            // The connection value rises by one, so the token was sent again, as type 1, on a new
            // connection.
            Assert.Equal((1, (byte)1), (second.Connection - first.Connection, second.Type));
        }

        /// <summary>
        /// Builds an intersection with one movement state and fixed header fields, used only to
        /// show that encoding throws.
        /// </summary>
        private static E.IntersectionState Intersection(long id)
        {
            var movement = new E.MovementState(new E.SignalGroupID(3),
                new E.MovementEventList(new[] { new E.MovementEvent(E.MovementPhaseState.protected_Movement_Allowed()) }));
            return new E.IntersectionState(new E.IntersectionReferenceID(5, id), new E.MsgCount(1),
                new E.IntersectionStatusObject(16, new byte[2]), new E.MovementList(new[] { movement })) { moy = new E.MinuteOfTheYear(1000), timeStamp = new E.DSecond(30000) };
        }

        /// <summary>
        /// A dispatcher stand-in answering with the given token, and the adapter as the program
        /// registers it (settings from appsettings.json), started against it on its own topic.
        /// </summary>
        private sealed class Link : IDisposable
        {
            /// <summary>
            /// Order matters: the dispatcher must exist before its BaseAddress is given to the REST
            /// client. Topics and timeout are set before StartAsync is called.
            /// </summary>
            public Link(string token, int? timeout = null)
            {
                // Passes TextWriter.Null as the dispatcher's writer.
                Dispatcher = new Dispatcher(FreePort(), 0, "ivridispatcher-tests.cer", TextWriter.Null) { Token = token };
                var factory = new DependencyFactory().UseDependencyInjectionUnity().UseIO().UseJsonNewtonsoft()
                    .UseJsonConfigAdapter().UseSerialization().UseAbstractions().Initialize();
                factory.Resolve<IRestClientConfiguration>().BaseAddress = Dispatcher.BaseAddress;
                var config = (IVRIDispatcherAdapterConfiguration)factory.Resolve<IIVRIDispatcherAdapterConfiguration>();
                config.MessageBrokerIncomingTopics = new List<string> { Topic };
                config.TimeOutReceiveTcpResponse = timeout ?? config.TimeOutReceiveTcpResponse;
                Publisher = factory.Resolve<IRabbitMqClient>();
                // StartAsync runs on a separate task that is not awaited, so the constructor
                // returns at once. Single throws inside that task unless exactly one hosted
                // service is registered.
                Task.Run(() => factory.ResolveAll<IHostedService>().Single().StartAsync(CancellationToken.None));
            }

            public Dispatcher Dispatcher { get; }

            /// <summary>
            /// A new Guid per Link keeps one test's broker messages out of another's adapter.
            /// </summary>
            public string Topic { get; } = "ivri-tests-" + Guid.NewGuid().ToString("N");

            public IRabbitMqClient Publisher { get; }

            /// <summary>
            /// Closes the publisher, then the dispatcher; the hosted service is not stopped here.
            /// </summary>
            public void Dispose()
            {
                Publisher.Close();
                Dispatcher.Dispose();
            }

            /// <summary>
            /// Binding port 0 lets the OS choose a free port; the listener is stopped so the
            /// dispatcher can bind that port.
            /// </summary>
            private static int FreePort()
            {
                var probe = new TcpListener(IPAddress.Loopback, 0);
                probe.Start();
                var port = ((IPEndPoint)probe.LocalEndpoint).Port;
                probe.Stop();
                return port;
            }
        }

        /// <summary>What the adapter logs, for the branches that show only there.</summary>
        private sealed class LogRecord : IInnerLogger
        {
            /// <summary>
            /// Static and never cleared, so lines add up over the whole run and WaitFor can match a
            /// line logged by an earlier test.
            /// </summary>
            private static readonly ConcurrentQueue<string> lines = new ConcurrentQueue<string>();

            /// <summary>
            /// Returns false if no line contains the text within Wait.
            /// </summary>
            public static bool WaitFor(string text) => SpinWait.SpinUntil(() => lines.Any(l => l.Contains(text)), Wait);

            public void Initialize(params object[] parameters) { }

            public void Log(LogLevel level, string message) => lines.Enqueue(message);

            /// <summary>
            /// The exception's message is appended after a space, so a waited-for text can cover
            /// both; with no exception only the space is added.
            /// </summary>
            public void Log(LogLevel level, string message, Exception ex) => lines.Enqueue(message + " " + ex?.Message);

            /// <summary>
            /// Every level is enabled, so no adapter message is filtered out before it reaches the
            /// queue.
            /// </summary>
            public bool IsEnabled(LogLevel level) => true;
        }
    }
}
