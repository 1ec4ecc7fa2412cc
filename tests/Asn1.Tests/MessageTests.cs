/*
 * Each builder takes one argument, the field that varies: two calls with the same argument give an
 * equal copy, and a call with another argument gives an unequal one. The shared helper checks
 * value equality, matching hash codes, inequality and a marker in the printed text for each
 * message kind. Two more tests check that a self-closing PathHistory element read from XML decodes
 * to an empty list, and that the PER encode buffer, decode buffer and input stream each throw
 * Asn1LicenseException as soon as they are constructed.
 */
using System.IO;
using Com.Garlabex.Asn1.Runtime;
using Xunit;
using C = Braroro.Ccam.Etsi.Ts103;
using E = braroro.elvovia.its.etsi.ts;

namespace Asn1.Tests
{
    /// <summary>
    /// The ETSI ITS messages the programs exchange (SPATEM for 054, SREM, SSEM and MAPEM for 059),
    /// built in memory: equal to a copy built the same way, unequal once a field differs, and printable.
    /// </summary>
    public class MessageTests
    {
        /// <summary>
        /// The timeStamp argument is the only input that changes between calls. The tests pass
        /// 30000 twice for the equal pair and 30001 for the unequal one.
        /// </summary>
        private static E.SPATEM Spatem(long timeStamp)
        {
            var movement = new E.MovementState(new E.SignalGroupID(3),
                new E.MovementEventList(new[] { new E.MovementEvent(E.MovementPhaseState.protected_Movement_Allowed()) }));
            var intersection = new E.IntersectionState(new E.IntersectionReferenceID(5, 1234), new E.MsgCount(1),
                new E.IntersectionStatusObject(16, new byte[2]), new E.MovementList(new[] { movement }));
            intersection.moy = new E.MinuteOfTheYear(1000);
            intersection.timeStamp = new E.DSecond(timeStamp);
            return new E.SPATEM(new E.ItsPduHeader(2, 4, 77), new E.SPAT(new E.IntersectionStateList(new[] { intersection })));
        }

        // As 059's TesterTask builds it.
        private static E.SREM Srem(long lane)
        {
            // The lane number is the only varying input: 7 and 7 should compare equal, and 8
            // should compare unequal.
            var vehicleId = new E.VehicleID { stationID = new E.StationID(1L) };
            var inbound = new E.IntersectionAccessPoint { lane = new E.LaneID(lane) };
            var request = new E.SignalRequestPackage(new E.SignalRequest(new E.IntersectionReferenceID(1234), 1,
                    C.PriorityRequestType.priorityRequest(), inbound, new E.IntersectionAccessPoint(), null),
                1000, 30, 10, null);
            var message = new E.SignalRequestMessage(30, new E.RequestorDescription(vehicleId) { routeName = new E.DescriptiveName("42") });
            message.requests = new E.SignalRequestList(new[] { request });
            return new E.SREM(new E.ItsPduHeader(1, 9, 0), message);
        }

        /// <summary>
        /// The response status is the only varying input. The printed form of granted must contain
        /// the text "granted".
        /// </summary>
        private static C.SSEM Ssem(C.PrioritizationResponseStatus status)
        {
            var inbound = new E.IntersectionAccessPoint { lane = new E.LaneID(3) };
            var package = new E.SignalStatusPackage(inbound, status);
            var signalStatus = new E.SignalStatus(new E.MsgCount(1), new E.IntersectionReferenceID(1234),
                new E.SignalStatusPackageList { elements = new[] { package } });
            return new C.SSEM(new E.ItsPduHeader(1, 10, 0),
                new E.SignalStatusMessage(new E.DSecond(30), new E.SignalStatusList(new[] { signalStatus })));
        }

        /// <summary>
        /// The intersection id both varies between calls and is the marker searched for in the
        /// printed text: 1234 for the pair, 1235 for the other.
        /// </summary>
        private static E.MAPEM Mapem(long intersectionId)
        {
            var lane = new E.GenericLane { laneID = new E.LaneID(3) };
            var geometry = new E.IntersectionGeometry(new E.IntersectionReferenceID(intersectionId), 1,
                new E.Position3D(new E.Latitude(451234567), new E.Longitude(91234567)), new E.LaneList(new[] { lane }));
            var map = new E.MapData(new E.MsgCount(1)) { intersections = new E.IntersectionGeometryList(new[] { geometry }) };
            return new E.MAPEM(new E.ItsPduHeader(1, 5, 0), map);
        }

        /// <summary>
        /// Equal messages must also give equal hash codes, or they would misbehave as dictionary
        /// keys or set members. Only the first message is printed and searched.
        /// </summary>
        private static void AssertEqualCopiesAndPrints(Asn1Type message, Asn1Type copy, Asn1Type other, string expected)
        {
            Assert.Equal(message, copy);
            Assert.Equal(message.GetHashCode(), copy.GetHashCode());
            Assert.NotEqual(message, other);
            var text = new StringWriter();
            message.Print(text, "msg", 0);
            Assert.Contains(expected, text.ToString());
        }

        [Fact]
        public void SpatemBuiltInMemoryEqualsItsCopyAndPrints()
        {
            // The enum member is written protected_Movement_Allowed in C#, but the printed value
            // uses hyphens, so the marker is searched in that form.
            AssertEqualCopiesAndPrints(Spatem(30000), Spatem(30000), Spatem(30001), "protected-Movement-Allowed");
        }

        [Fact]
        public void SremBuiltAsTheTesterTaskDoesEqualsItsCopyAndPrints()
        {
            AssertEqualCopiesAndPrints(Srem(7), Srem(7), Srem(8), "priorityRequest");
        }

        [Fact]
        public void SsemAndMapemBuiltInMemoryEqualTheirCopiesAndPrint()
        {
            AssertEqualCopiesAndPrints(Ssem(C.PrioritizationResponseStatus.granted()), Ssem(C.PrioritizationResponseStatus.granted()),
                Ssem(C.PrioritizationResponseStatus.rejected()), "granted");
            AssertEqualCopiesAndPrints(Mapem(1234), Mapem(1234), Mapem(1235), "1234");
        }

        [Fact]
        public void EmptyPathHistoryElementDecodesAsAnEmptyList()
        {
            var history = new E.PathHistory();
            // MoveToContent puts the reader on the PathHistory element, so Decode starts at the
            // element itself.
            var reader = System.Xml.XmlReader.Create(new StringReader("<PathHistory/>"));
            reader.MoveToContent();
            history.Decode(reader, false);
            // Assert.Empty throws on a null collection, so this also checks that elements is an
            // empty list and not null.
            Assert.Empty(history.elements);
        }

        [Fact]
        public void EncodeAndDecodeBuffersRefuseWithoutALicence()
        {
            var spatem = Spatem(30000);
            // Each call fails in the constructor itself, before any data is encoded or read.
            Assert.Throws<Asn1LicenseException>(() => new Asn1PerEncodeBuffer(false));
            Assert.Throws<Asn1LicenseException>(() => new Asn1PerDecodeBuffer(new byte[] { 0x01 }, false));
            Assert.Throws<Asn1LicenseException>(() => new Asn1PerInputStream(new MemoryStream(new byte[] { 0x01 }), false));
        }
    }
}
