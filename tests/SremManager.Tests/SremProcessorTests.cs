/*
 * Tests resolve the SREM processing services from a container built by Factory, with an in-memory
 * MAPEM repository. They check both the SSEM answers and the record written to the HIPRY file
 * under LFS_DIR. Each test points LFS_DIR at a fresh temporary folder and fixes Clock.GetNow,
 * restoring the clock in a finally block. The second test replaces both brokers with SremBroker
 * and SsemBroker over one Queues object. It pushes SREMs by index through Queues.Receive and reads
 * each published SSEM from Queues.Sent.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Threading;
using Braroro.Elvovia.Libs.DependencyInjection;
using Braroro.Elvovia.Libs.DependencyInjection.Unity;
using Braroro.Elvovia.Libs.IO;
using Braroro.Elvovia.Libs.Serialization;
using Braroro.Elvovia.TC.Libs.Abstractions;
using Braroro.Elvovia.TC.Libs.Abstractions.ServiceHosting;
using Braroro.Elvovia.TC.Libs.Config.Json;
using Braroro.Elvovia.TC.Libs.Json.Newtonsoft;
using Braroro.Elvovia.TC.Libs.PubSub;
using Braroro.Elvovia.TC.Libs.PubSub.Config;
using Braroro.Elvovia.TC.Libs.PubSub.Events;
using Braroro.Elvovia.TC.Omnia.SremManager;
using Braroro.Elvovia.TC.Omnia.SremManager.PubSub;
using Xunit;
using C = Braroro.Ccam.Etsi.Ts103;
using E = braroro.elvovia.its.etsi.ts;

// The tests move the shared Clock.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace SremManager.Tests
{
    /// <summary>
    /// The processor as the program registers it, with its LINEERIF and LINK repositories reading
    /// DSN dbUtopia (servers/dbutopia.sql: line 42 enabled, line 7 not; LINK of signal group 3 at
    /// intersection 1234) and, as MAPEM files can only be decoded under licence, a MAPEM built in
    /// memory: at intersection 1234 lane 3 goes with signal group 3, lane 4 with none, lane 5 with 9.
    /// </summary>
    public class SremProcessorTests
    {
        /// <summary>
        /// With overwrite set to 1, each call replaces any earlier LFS_DIR, so each test's own
        /// folder is the one in effect.
        /// </summary>
        [DllImport("libc", CharSet = CharSet.Ansi)]
        private static extern int setenv(string name, string value, int overwrite);

        [Fact]
        public void TesterTasksSremBecomesAMessage78RecordInTheLfsFile()
        {
            var folder = Directory.CreateTempSubdirectory("lfs").FullName;
            Assert.Equal(0, setenv("LFS_DIR", folder, 1));
            // The expected arrival in the record is derived from this fixed time.
            var now = new DateTime(2026, 3, 10, 8, 0, 0, DateTimeKind.Utc);
            Clock.GetNow = () => now;
            try
            {
                // TesterTask is picked by its full type name among the IHostedService
                // registrations. The test starts and stops it synchronously before reading the
                // file.
                var tester = Factory().Resolve<IHostedService>(typeof(TesterTask).FullName);
                tester.StartAsync(CancellationToken.None).Wait();
                tester.StopAsync(CancellationToken.None).Wait();
            }
            finally
            {
                // The clock is restored even when the task throws, because other tests read the
                // same Clock.
                Clock.GetNow = () => DateTime.UtcNow;
            }

            // Arrival SecondDelay (30 s) after now.
            Assert.Equal(Record(now.AddSeconds(30)), File.ReadAllBytes(Path.Combine(folder, "HIPRY")));
        }

        /// <summary>
        /// Line 42 asks at intersection 1234 for lanes 3 (signal group 3, LINK), 4 (no signal group)
        /// and 5 (no LINK), and at 4321 (no MAPEM); line 7, not enabled, for lane 3 of 1234.
        /// </summary>
        [Fact]
        public void EachSremIsAnsweredOnTheSsemTopicWithItsRequestsProcessingOrRejected()
        {
            var folder = Directory.CreateTempSubdirectory("lfs").FullName;
            Assert.Equal(0, setenv("LFS_DIR", folder, 1));
            // The milliseconds matter here, because the SSEM stamp below uses 12345 ms of the
            // minute.
            var now = new DateTime(2026, 3, 10, 8, 0, 12, 345, DateTimeKind.Utc);
            Clock.GetNow = () => now;
            var queues = new Queues(Srem("42", (1234, 3), (1234, 4), (1234, 5), (4321, 3)), Srem("7", (1234, 3)));
            try
            {
                var factory = Factory();
                // These instances are registered after Factory, so they are resolved in place of
                // the program's brokers.
                factory.RegisterInstance<ISremMessageBroker>(new SremBroker(queues));
                factory.RegisterInstance<ISsemMessageBroker>(new SsemBroker(queues));
                // The subscriber is started before any message is pushed, so it is listening when
                // Receive fires.
                factory.Resolve<IHostedService>(typeof(SremSubscriber).FullName).StartAsync(CancellationToken.None).Wait();
                // Each call raises MessageReceived with a one-byte body, which SremBroker turns
                // back into the SREM at that index.
                queues.Receive(0);
                queues.Receive(1);
            }
            finally
            {
                Clock.GetNow = () => DateTime.UtcNow;
            }

            C.PrioritizationResponseStatus processing = C.PrioritizationResponseStatus.processing(), rejected = C.PrioritizationResponseStatus.rejected();
            // One SSEM is sent per SREM, both to ssem-tests and in the order the SREMs were
            // received.
            Assert.Equal(new[] { "ssem-tests", "ssem-tests" }, queues.Sent.Select(s => s.Topic));
            // Only lane 3 of 1234 is processing. Lane 4 has no signal group, lane 5 has no LINK,
            // and 4321 has no MAPEM, so those are rejected.
            Assert.Equal(Ssem(Status(1234, (3, processing), (4, rejected), (5, rejected)), Status(4321, (3, rejected))), queues.Sent[0].Ssem);
            Assert.Equal(Ssem(Status(1234, (3, rejected))), queues.Sent[1].Ssem);
            // The request's minute 98880 (16:00 UTC) and 30500 ms.
            Assert.Equal(Record(new DateTime(2026, 3, 10, 16, 0, 30, 500, DateTimeKind.Utc)), File.ReadAllBytes(Path.Combine(folder, "HIPRY")));
        }

        /// <summary>
        /// Mapems is registered after Initialize, so every resolve of IMapemRepository gets that
        /// single instance.
        /// </summary>
        private static IDependencyFactory Factory()
        {
            var factory = new DependencyFactory().UseDependencyInjectionUnity().UseIO().UseJsonNewtonsoft()
                .UseJsonConfigAdapter().UseSerialization().UseAbstractions().Initialize();
            factory.RegisterInstance<IMapemRepository>(new Mapems());
            return factory;
        }

        // The message 78 of line 42, vehicle 1, for signal group 3 of intersection 1234 (LINK 17 2 5,
        // weight 5), its arrival in seconds from the controller's midnight.
        private static byte[] Record(DateTime arrival)
        {
            // The seconds come from local time, so the expected bytes follow the machine's time
            // zone. BitConverter writes them in the machine's byte order.
            var local = new DateTimeOffset(arrival).ToLocalTime();
            var seconds = BitConverter.GetBytes((int)(local - local.Date).TotalSeconds);
            return new byte[] { 78, 0, 0, 234, 1, 0, seconds[0], seconds[1], seconds[2], seconds[3], 0, 0, 17, 0x25, 5, 0, 0, 0, 0, 0 }
                .Concat(System.Text.Encoding.ASCII.GetBytes("42\0\01\0")).ToArray();
        }

        // As TesterTask builds it, each request at minute 98880 and 30500 ms.
        private static E.SREM Srem(string line, params (long Intersection, long Lane)[] requests)
        {
            // Every SREM carries its line as routeName and the same vehicle, station 1.
            var message = new E.SignalRequestMessage(0, new E.RequestorDescription(Vehicle) { routeName = new E.DescriptiveName(line) });
            // All requests share the same fixed values, so Status can expect the same time echoed
            // on every answer.
            message.requests = new E.SignalRequestList(requests.Select(r => new E.SignalRequestPackage(new E.SignalRequest(new E.IntersectionReferenceID(r.Intersection), 1,
                C.PriorityRequestType.priorityRequest(), Lane(r.Lane), new E.IntersectionAccessPoint(), null), 98880, 30500, 10, null)).ToArray());
            return new E.SREM(new E.ItsPduHeader(1, 9, 0), message);
        }

        // The answer, stamped at 08:00:12.345 of 10 March (minute 98400).
        private static C.SSEM Ssem(params E.SignalStatus[] statuses) => new C.SSEM(new E.ItsPduHeader(1, 10, 0),
            new E.SignalStatusMessage(new E.MinuteOfTheYear(98400), new E.DSecond(12345), null, new E.SignalStatusList(statuses), null));

        /// <summary>
        /// Each expected package echoes the vehicle, the lane and the request time, and differs
        /// only in its response status.
        /// </summary>
        private static E.SignalStatus Status(long intersection, params (long Lane, C.PrioritizationResponseStatus Status)[] requests) =>
            new E.SignalStatus(0, new E.IntersectionReferenceID(intersection), new E.SignalStatusPackageList(requests.Select(r => new E.SignalStatusPackage(
                new E.SignalRequesterInfo(Vehicle, 1, 0), Lane(r.Lane), null, new E.MinuteOfTheYear(98880), new E.DSecond(30500), null, r.Status, null)).ToArray()));

        /// <summary>
        /// Vehicle and Lane build new objects on each call, so the SREMs and the expected SSEMs
        /// share no instances.
        /// </summary>
        private static E.VehicleID Vehicle => new E.VehicleID { stationID = new E.StationID(1L) };

        private static E.IntersectionAccessPoint Lane(long lane) => new E.IntersectionAccessPoint { lane = new E.LaneID(lane) };

        /// <summary>
        /// The SREM and SSEM queues in memory: PER decoding and encoding stop at the ASN.1 licence
        /// check, so the brokers take the SREMs as objects (one byte: the index) and keep each SSEM
        /// with the topic it was sent to. One message at a time, as the HIPRY file wants.
        /// </summary>
        private sealed class Queues : IPubSubClient
        {
            public Queues(params E.SREM[] srems) => Srems = srems;

            public E.SREM[] Srems { get; }
            /// <summary>
            /// Send receives empty bytes, so each entry pairs the topic with the SSEM that
            /// SsemBroker last stored in Sending.
            /// </summary>
            public List<(string Topic, C.SSEM Ssem)> Sent { get; } = new List<(string, C.SSEM)>();
            /// <summary>
            /// Only the latest SSEM is held, so serializing and sending one message must finish
            /// before the next one starts.
            /// </summary>
            public C.SSEM Sending { get; set; }
            public Guid Guid { get; } = Guid.NewGuid();

            public event EventHandler<ConnectionEventArgs> ConnectionSuccessful;
            public event EventHandler<ConnectionEventArgs> Disconnected;
            public event EventHandler<ConnectionEventArgs> ConnectionShutdown;
            public event EventHandler<MessageProtocolEventArgs> MessageReceived;

            public void Close() { }
            /// <summary>
            /// Subscribe reports success so that the broker's start goes ahead.
            /// </summary>
            public bool Subscribe(IEnumerable<string> topics) => true;
            public void Unsubscribe() { }

            public bool Send(string topicName, byte[] message)
            {
                Sent.Add((topicName, Sending));
                return true;
            }

            public void Receive(byte index) => MessageReceived?.Invoke(this, new MessageProtocolEventArgs("srem-tests", new[] { index }));
        }

        private sealed class SremBroker : PubSubBrokerBase<E.SREM, SremEventArgs>, ISremMessageBroker
        {
            private readonly Queues queues;

            /// <summary>
            /// MaxConcurrency is 1, so SREMs are handled one after another, which keeps Sending and
            /// Sent in step.
            /// </summary>
            public SremBroker(Queues queues) : base(queues, new PubSubConfig { MaxConcurrency = 1 }) => this.queues = queues;

            /// <summary>
            /// The single byte is an index into Srems, and no PER decoding takes place.
            /// </summary>
            protected override E.SREM OnDeserialize(byte[] message) => queues.Srems[message[0]];
        }

        private sealed class SsemBroker : PubSubBrokerBase<C.SSEM, SsemEventArgs>, ISsemMessageBroker
        {
            private readonly Queues queues;

            public SsemBroker(Queues queues) : base(queues, null) => this.queues = queues;

            protected override byte[] OnSerialize(C.SSEM message)
            {
                queues.Sending = message;
                // Empty bytes are returned because the SSEM reaches Queues through Sending
                // instead.
                return new byte[0];
            }
        }

        private sealed class Mapems : IMapemRepository
        {
            /// <summary>
            /// The MAPEM holds one intersection, 1234, with lanes 3, 4 and 5.
            /// </summary>
            private readonly E.MAPEM mapem = new E.MAPEM(new E.ItsPduHeader(1, 5, 0), new E.MapData(new E.MsgCount(1))
            {
                intersections = new E.IntersectionGeometryList(new[]
                {
                    new E.IntersectionGeometry(new E.IntersectionReferenceID(1234), 1, new E.Position3D(new E.Latitude(451234567), new E.Longitude(91234567)),
                        new E.LaneList(new[] { Lane(3, 3), Lane(4, null), Lane(5, 9) }))
                })
            });

            /// <summary>
            /// The same MAPEM is returned for 1234 and null for any other id, which is how 4321
            /// ends up without a MAPEM.
            /// </summary>
            public E.MAPEM GetByIntersectionId(long intersectionId) =>
                mapem.map.intersections.elements.Any(i => i.id.id.mValue == intersectionId) ? mapem : null;

            /// <summary>
            /// A lane with a signal group gets one connection to lane 10 that carries the group.
            /// Without a group, connectsTo stays null.
            /// </summary>
            private static E.GenericLane Lane(long id, long? signalGroup) => new E.GenericLane
            {
                laneID = new E.LaneID(id),
                connectsTo = signalGroup == null ? null : new E.ConnectsToList(new[]
                {
                    new E.Connection(new E.ConnectingLane(new E.LaneID(10))) { signalGroup = new E.SignalGroupID(signalGroup.Value) }
                })
            };
        }
    }
}
