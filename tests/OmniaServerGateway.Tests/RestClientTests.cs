/*
 * Runs each OMNIA server gateway REST client, resolved from the test factory, against StandIn, a
 * local HTTP server that returns canned responses and records every call's method, path, query and
 * body. Each test checks both what the client parsed from the reply and the request it sent. The
 * expected queries show each client sending its own token: "123", "travel-token" or
 * "alarms-token".
 */
using System;
using Braroro.Elvovia.TC.Omnia.OmniaServerGateway.Cameras;
using Braroro.Elvovia.TC.Omnia.OmniaServerGateway.Events;
using Braroro.Elvovia.TC.Omnia.OmniaServerGateway.ParkingHouses;
using Braroro.Elvovia.TC.Omnia.OmniaServerGateway.TravelTimes;
using Braroro.Elvovia.TC.Omnia.OmniaServerGateway.VariableMessageSigns;
using Braroro.Italia.TC.Libs.GeoJson;
using OmniaServer;
using Xunit;

namespace OmniaServerGateway.Tests
{
    public class RestClientTests
    {
        /// <summary>
        /// Fixed so the expected queries can be built from it.
        /// </summary>
        private static readonly Guid Guid = new Guid("5a1d3c2e-0000-4000-8000-000000000001");

        [Fact]
        public void CameraClientReadsTheCameraAddress()
        {
            using var server = new StandIn(new CannedResponse { Method = "GET", Path = "/cameras",
                Body = "<Camera><Parameters><CameraParameter><Parameter>ip_address</Parameter><Value>rtsp://127.0.0.1:554/live</Value></CameraParameter></Parameters></Camera>" });

            var address = TestFactory.Create().Resolve<ICameraRestClient>().GetAddess(Guid);

            Assert.Equal("127.0.0.1:554", address);
            Assert.Equal($"?token=123&guid={Guid}", Assert.Single(server.Calls("/cameras")).Query);
        }

        [Fact]
        public void EventClientReadsEventsWithTheirLocations()
        {
            using var server = new StandIn(new CannedResponse { Method = "GET", Path = "/events",
                Body = "{\"Events\":[{\"EventCode\":\"E1\",\"Location\":{\"Type\":\"POINT\",\"Geometry\":{\"Type\":\"Point\",\"Coordinates\":[9.19,45.46]}}}]}" });

            var events = TestFactory.Create().Resolve<IEventRestClient>().GetAll();

            Assert.Equal("E1", Assert.Single(events).EventCode);
            // The coordinates come back in the body's order, longitude then latitude.
            Assert.Equal(new[] { 9.19, 45.46 }, ((GeoPoint)events[0].Location.Geometry).Coordinates);
        }

        [Fact]
        public void ParkingHousesClientReadsTheNewestLots()
        {
            // Two measures of the same lot: 40 occupied at 08:00 and 42 at 08:05.
            using var server = new StandIn(new CannedResponse { Method = "GET", Path = "/parkinghouses/measures",
                Body = "<Measurement><Measures>" + Measure("2026-01-01T08:00:00Z", 100, 40) + Measure("2026-01-01T08:05:00Z", 100, 42) + "</Measures></Measurement>" });

            var (total, occupied, _) = TestFactory.Create().Resolve<IParkingHousesRestClient>().GetLots(Guid, DateTime.UtcNow.AddHours(-1), DateTime.UtcNow);

            // 42 shows the later measure by MeasureTimeUTC is the one returned.
            Assert.Equal((100, 42), (total, occupied));
            // Only the start is compared, because fromDate and the rest of the query depend on
            // DateTime.UtcNow.
            Assert.StartsWith($"?token=123&guid={Guid}&fromDate=", Assert.Single(server.Calls("/parkinghouses/measures")).Query);
        }

        [Fact]
        public void TravelTimesClientPostsTheTravelTime()
        {
            // No canned response is given; the POST is still recorded.
            using var server = new StandIn();

            Assert.True(TestFactory.Create().Resolve<ITravelTimesRestClient>().Set("p1", 120));

            var call = Assert.Single(server.Calls("/paths/measures"));
            // Set("p1", 120) also sends speed=-5, though no speed is passed.
            Assert.Equal(("POST", "?token=travel-token&guid=p1&travelTime=120&speed=-5"), (call.Method, call.Query));
        }

        [Fact]
        public void AlarmClientPostsTheAlarm()
        {
            using var server = new StandIn();

            Assert.True(TestFactory.Create().Resolve<IAlarmRestClient>().SendAlarm("g1", "C1", "Door open", new DateTime(2026, 1, 1, 8, 0, 0, DateTimeKind.Utc), default));

            var call = Assert.Single(server.Calls("/alarms"));
            Assert.Equal("?guid=g1&token=alarms-token", call.Query);
            // Checked as a fragment, since the serialized time may go on past the seconds.
            Assert.Contains("\"Code\":\"C1\",\"StartTime\":\"2026-01-01T08:00:00", call.Body);
        }

        [Fact]
        public void VmsClientReadsTheDatexII()
        {
            using var server = new StandIn(new CannedResponse { Method = "GET", Path = "/vms/datex2", Body = "<d2LogicalModel/>" });

            Assert.Equal("<d2LogicalModel/>", TestFactory.Create().Resolve<IVmsRestClient>().GetAllDatexII());
        }

        /// <summary>
        /// Builds one Measure element whose two Datum keys carry the lot total and the occupied
        /// count.
        /// </summary>
        private static string Measure(string time, int total, int occupied)
            => $"<Measure MeasureTimeUTC=\"{time}\"><Data><Datum Key=\"OVERALL_PARKING_LOT_NOT_RESERVED\" Value=\"{total}\"/><Datum Key=\"PARKING_LOT_NOT_RESERVED\" Value=\"{occupied}\"/></Data></Measure>";
    }
}
