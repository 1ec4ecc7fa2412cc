using System;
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
using Braroro.Elvovia.TC.Omnia.SremManager;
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
        [DllImport("libc", CharSet = CharSet.Ansi)]
        private static extern int setenv(string name, string value, int overwrite);

        [Fact]
        public void TesterTasksSremBecomesAMessage78RecordInTheLfsFile()
        {
            var folder = Directory.CreateTempSubdirectory("lfs").FullName;
            Assert.Equal(0, setenv("LFS_DIR", folder, 1));
            var now = new DateTime(2026, 3, 10, 8, 0, 0, DateTimeKind.Utc);
            Clock.GetNow = () => now;
            try
            {
                var tester = Factory().Resolve<IHostedService>(typeof(TesterTask).FullName);
                tester.StartAsync(CancellationToken.None).Wait();
                tester.StopAsync(CancellationToken.None).Wait();
            }
            finally
            {
                Clock.GetNow = () => DateTime.UtcNow;
            }

            // Arrival SecondDelay (30 s) after now, in seconds from the controller's midnight.
            var arrival = new DateTimeOffset(now.AddSeconds(30)).ToLocalTime();
            var seconds = BitConverter.GetBytes((int)(arrival - arrival.Date).TotalSeconds);
            var expected = new byte[] { 78, 0, 0, 234, 1, 0, seconds[0], seconds[1], seconds[2], seconds[3], 0, 0, 17, 0x25, 5, 0, 0, 0, 0, 0 }
                .Concat(System.Text.Encoding.ASCII.GetBytes("42\0\01\0"));
            Assert.Equal(expected, File.ReadAllBytes(Path.Combine(folder, "HIPRY")));
        }

        [Theory]
        [InlineData("7", 1234, 3)]
        [InlineData("42", 1234, 4)]
        [InlineData("42", 1234, 5)]
        [InlineData("42", 4321, 3)]
        public void RequestWithoutAnEnabledLineOrALinkedSignalGroupGivesNoRecord(string line, long intersection, long lane)
        {
            var result = Factory().Resolve<ISremProcessor>().Process(Srem(line, intersection, lane));

            Assert.Empty(result.Message78BusPriorityRequests);
        }

        private static IDependencyFactory Factory()
        {
            var factory = new DependencyFactory().UseDependencyInjectionUnity().UseIO().UseJsonNewtonsoft()
                .UseJsonConfigAdapter().UseSerialization().UseAbstractions().Initialize();
            factory.RegisterInstance<IMapemRepository>(new Mapems());
            return factory;
        }

        // As TesterTask builds it.
        private static E.SREM Srem(string line, long intersection, long lane)
        {
            var inbound = new E.IntersectionAccessPoint { lane = new E.LaneID(lane) };
            var request = new E.SignalRequestPackage(new E.SignalRequest(new E.IntersectionReferenceID(intersection), 1,
                C.PriorityRequestType.priorityRequest(), inbound, new E.IntersectionAccessPoint(), null), 98880, 30, 10, null);
            var message = new E.SignalRequestMessage(0, new E.RequestorDescription(new E.VehicleID { stationID = new E.StationID(1L) })
            {
                routeName = new E.DescriptiveName(line)
            });
            message.requests = new E.SignalRequestList(new[] { request });
            return new E.SREM(new E.ItsPduHeader(1, 9, 0), message);
        }

        private sealed class Mapems : IMapemRepository
        {
            private readonly E.MAPEM mapem = new E.MAPEM(new E.ItsPduHeader(1, 5, 0), new E.MapData(new E.MsgCount(1))
            {
                intersections = new E.IntersectionGeometryList(new[]
                {
                    new E.IntersectionGeometry(new E.IntersectionReferenceID(1234), 1, new E.Position3D(new E.Latitude(451234567), new E.Longitude(91234567)),
                        new E.LaneList(new[] { Lane(3, 3), Lane(4, null), Lane(5, 9) }))
                })
            });

            public E.MAPEM GetByIntersectionId(long intersectionId) =>
                mapem.map.intersections.elements.Any(i => i.id.id.mValue == intersectionId) ? mapem : null;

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
