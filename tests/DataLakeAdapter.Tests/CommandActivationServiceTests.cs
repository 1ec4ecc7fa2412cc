/*
 * CommandFixture prepares the run in a set order: it flushes shared storage, puts controller c-1
 * (OMNIA id 77) into the status map, starts the OMNIA peer, starts the command service, then waits
 * until the peer sees the process DataLakeAdapter connected. The tests publish JSON command
 * batches on a RabbitMQ queue and check what reaches the peer and what acknowledgement is
 * published. A good command must arrive as the bytes the program's own conversion produces, and
 * the acknowledgement follows the feedback the peer delivers. Commands that cannot be built get KO
 * acknowledgements and nothing new reaches the peer. The stop test builds its own factory and
 * service.
 */
using System;
using System.Diagnostics;
using System.Linq;
using System.Net.Sockets;
using System.Threading;
using Braroro.Elvovia.Libs.DependencyInjection;
using Braroro.Elvovia.TC.Libs.Abstractions.ServiceHosting;
using Braroro.Elvovia.TC.Libs.DataModels;
using Braroro.Elvovia.TC.Libs.MemoryStorage;
using Braroro.Elvovia.TC.Libs.StatusMap;
using Braroro.Elvovia.TC.Omnia.DataLakeAdapter.Config;
using Braroro.Elvovia.TC.Omnia.DataLakeAdapter.DataModel;
using Braroro.Elvovia.TC.Omnia.DataLakeAdapter.Services;
using Newtonsoft.Json;
using OmniaPeer;
using Xunit;

namespace DataLakeAdapter.Tests
{
    /// <summary>
    /// The OMNIA peer stand-in and the program's CommandActivationService started on it, with controller
    /// c-1 (OMNIA id 77) in the status map.
    /// </summary>
    public sealed class CommandFixture : IDisposable
    {
        public CommandFixture()
        {
            Factory.Resolve<ISharedStorage>().Flush();
            // The storage is flushed first so this asset is not wiped. The command JSON addresses
            // this controller as C-1, while X-9 has no asset at all.
            Factory.Resolve<IStatusMap>().Asset.Set(new Asset { Uid = "c-1", Id = 77, ExternalId = "77", SystemUid = "SYS", Type = AssetType.Controller });
            Peer.Start();
            Service.StartAsync(CancellationToken.None).Wait();
            // Blocks for up to 60 seconds. If the service never connects to the peer, the fixture
            // fails here rather than in a later test.
            Assert.True(CommandActivationServiceTests.WaitFor(() => Peer.IsConnected("DataLakeAdapter")));
        }

        public IDependencyFactory Factory { get; } = ProgramFactory.Create();

        public Peer Peer { get; } = new Peer("OMNIA", "processi.ini", "omniapeer.log");

        /// <summary>
        /// Resolved lazily by the service's full type name. The constructor's first access creates
        /// the instance, and Dispose stops that same instance.
        /// </summary>
        public IHostedService Service => service ??= Factory.Resolve<IHostedService>(typeof(CommandActivationService).FullName);

        private IHostedService service;

        public void Dispose()
        {
            // The service is stopped before the peer it is connected to is disposed.
            Service.StopAsync(CancellationToken.None).Wait();
            (Service as IDisposable)?.Dispose();
            Peer.Dispose();
        }
    }

    // One after the other: both start the program's IPC on its ports.
    [Collection("DataLakeAdapter IPC")]
    public class CommandActivationServiceTests : IClassFixture<CommandFixture>
    {
        private readonly CommandFixture fixture;

        public CommandActivationServiceTests(CommandFixture fixture)
        {
            this.fixture = fixture;
        }

        /// <summary>
        /// Polls every 50 ms and gives up after 60 seconds, which is at most about 1200 checks. It
        /// returns false instead of throwing, so callers wrap it in Assert.True.
        /// </summary>
        internal static bool WaitFor(Func<bool> condition)
        {
            var watch = Stopwatch.StartNew();
            while (!condition())
            {
                if (watch.Elapsed > TimeSpan.FromSeconds(60))
                {
                    return false;
                }

                Thread.Sleep(50);
            }

            return true;
        }

        /// <summary>
        /// Each tuple becomes one activation with the fixed parameter ACTIVE=1 and a fixed
        /// timestamp. The strings are pasted in without JSON escaping, so they must not contain
        /// quotes or backslashes. For example, ("42", "C-1", "FLASH") yields a single entry with
        /// CommandID 42.
        /// </summary>
        private static string Commands(params (string Id, string Guid, string Type)[] commands) =>
            "{\"Type\":\"TRAFFIC_LIGHT_CONTROLLER\",\"GUID\":\"C-1\",\"CommandActivations\":[" +
            string.Join(",", commands.Select(c => $"{{\"CommandID\":\"{c.Id}\",\"ObjectGUID\":\"{c.Guid}\",\"Source\":\"DataLake\",\"CommandType\":\"{c.Type}\",\"CommandParameters\":[{{\"Parameter\":\"ACTIVE\",\"Value\":\"1\"}}],\"Timestamp\":\"2026-12-13T10:30:00\"}}")) +
            "]}";

        private int Received()
        {
            // Reads the count under the same lock that the other reads of Peer.Received take.
            lock (fixture.Peer.Received)
            {
                return fixture.Peer.Received.Count;
            }
        }

        [Fact]
        public void CommandReachesOmnia_AndItsAckIsPublished()
        {
            // Both queues are declared and purged before publishing, so messages left by an
            // earlier test cannot satisfy the checks.
            using var incoming = new Queue("datalake-tests-command");
            using var outgoing = new Queue("datalake-tests-command-ack");
            var json = Commands(("42", "C-1", "FLASH"));
            // The expected payload comes from the same JSON through the program's ToByteArray,
            // using the status map, which holds the OMNIA id 77 for c-1.
            var expected = JsonConvert.DeserializeObject<CommandActivationCollection>(json).CommandActivations[0].ToByteArray(fixture.Factory.Resolve<IStatusMap>());

            incoming.Publish(json);

            Assert.True(WaitFor(() =>
            {
                lock (fixture.Peer.Received)
                {
                    return fixture.Peer.Received.Any(r => r.Process == "DataLakeAdapter" && r.Payload.SequenceEqual(expected));
                }
            }));

            // OMNIA's feedback: an 18-byte header, the command id and status 1 (accepted).
            var feedback = new byte[23];
            // Bytes 18 to 21 hold 42 in the machine's byte order, byte 22 holds the status, and
            // the header bytes stay zero.
            BitConverter.GetBytes(42).CopyTo(feedback, 18);
            feedback[22] = (byte)OmniaCommandStatus.COMMAND_RESULT_ACCEPT;
            Assert.True(fixture.Peer.Deliver("DataLakeAdapter", feedback));

            // Read stops after the first message, so Assert.Single fails only when no
            // acknowledgement arrives within the wait.
            Assert.Equal("{\"CommandID\":\"42\",\"Status\":\"OK\",\"StatusMessage\":\"No errors, command was accepted\"}", Assert.Single(outgoing.Read()));
        }

        [Fact]
        public void CommandThatCannotBeBuilt_IsAckedAsFailed_AndNotSent()
        {
            using var incoming = new Queue("datalake-tests-command");
            using var outgoing = new Queue("datalake-tests-command-ack");
            // The count is taken before publishing, so the final check covers only what this
            // message triggers.
            var before = Received();

            // One batch carries two failures: X-9 matches no asset and BOGUS is not a known
            // command type. Their acknowledgements are expected in the order they were sent.
            incoming.Publish(Commands(("43", "X-9", "FLASH"), ("44", "C-1", "BOGUS")));

            Assert.Equal(
                new[]
                {
                    "{\"CommandID\":\"43\",\"Status\":\"KO\",\"StatusMessage\":\"Controller id not found\"}",
                    "{\"CommandID\":\"44\",\"Status\":\"KO\",\"StatusMessage\":\"Invalid command\"}"
                },
                outgoing.Read(2));
            Assert.Equal(before, Received());
        }
    }

    [Collection("DataLakeAdapter IPC")]
    public class CommandActivationServiceStopTests
    {
        private static bool Listening(int port)
        {
            try
            {
                // A successful connect means something is listening on the port. The client is
                // closed at once.
                new TcpClient("127.0.0.1", port).Dispose();
                return true;
            }
            catch (SocketException)
            {
                return false;
            }
        }

        [Fact]
        public void Stop_ClosesTheIpc()
        {
            // Uses a factory of its own rather than the fixture's. The shared collection keeps
            // this test from running alongside the other class, which uses the same IPC ports.
            var factory = ProgramFactory.Create();
            // A queue of its own: the stopped service keeps its subscription.
            ((CommandActivationServiceConfig)factory.Resolve<IServiceConfig>()).IncomingQueue = "datalake-tests-stop";
            var service = factory.Resolve<IHostedService>(typeof(CommandActivationService).FullName);
            service.StartAsync(CancellationToken.None).Wait();
            // Its IPC monitor listens one port above the process (37200).
            Assert.True(CommandActivationServiceTests.WaitFor(() => Listening(37201)));

            service.StopAsync(CancellationToken.None).Wait();

            // Checked once with no wait, so the listener must already be closed when StopAsync's
            // task completes.
            Assert.False(Listening(37201));
        }
    }
}
