using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Braroro.Elvovia.Libs.Serialization;
using Braroro.Elvovia.TC.Libs.Abstractions.SpatialReference;
using Braroro.Elvovia.TC.Omnia.OmniaServerGateway.Events;
using Braroro.Italia.TC.Libs.GeoJson;
using OmniaServer;
using OmniaServer.DataLayer.V4.Events;
using Xunit;
using Event = Braroro.Elvovia.TC.Libs.DataModels.Event;
using Point = Braroro.Elvovia.TC.Libs.DataModels.Topology.Point;
using WazeGatewayConfig = Braroro.Elvovia.TC.Omnia.WazeAdapter.Config.GatewayConfig;
using IWazeGatewayConfig = Braroro.Elvovia.TC.Omnia.WazeAdapter.Config.IGatewayConfig;

namespace OmniaServerGateway.Tests
{
    public class EventAgentTests
    {
        private static readonly string EventsPath = Path.Combine(AppContext.BaseDirectory, "active-events.json");

        public EventAgentTests()
        {
            File.Delete(EventsPath);
        }

        [Fact]
        public void InsertsNewUpdatesChangedAndClosesVanishedEvents()
        {
            // The reply is kept in a variable so its Body can change between the two Process
            // calls. Each report code in the reply lines up by position with an event in the
            // posted collection.
            var send = new CannedResponse { Method = "POST", Path = "/events/trusted", Status = 201, Body = Reports("E1", "E2") };
            using var server = new StandIn(send);
            var factory = TestFactory.Create();
            var agent = factory.Resolve<IEventAgent>();

            agent.Process(new[] { NewEvent("a", "Queue"), NewEvent("b", "Works") });
            // The second batch has three events: "a" changed, "c" new and "b" gone, so the reply
            // gives three codes.
            send.Body = Reports("E1", "E3", "E2");
            agent.Process(new[] { NewEvent("a", "Long queue"), NewEvent("c", "Fog") });

            var serializer = factory.Resolve<IJsonSerializer>();
            var second = serializer.Deserialize<EventCollection>(server.Calls("/events/trusted")[1].Body).Events;
            // The expected order is changed "a" with its stored code, new "c" with no code yet,
            // then vanished "b" closed (status "T") with the code it got from the first reply.
            Assert.Equal(new[] { ("E1", "A", "Long queue"), (null, "A", "Fog"), ("E2", "T", "Works") },
                second.Select(e => (e.EventCode, e.Status.Id, e.Description)));
            var saved = serializer.DeserializeFile<List<EventAgentArgs>>(EventsPath);
            // The saved list keeps "a" and "c" with the codes from the second reply taken by
            // position: E1 for "a", E3 for "c". The closed "b" is not among them.
            Assert.Equal(new[] { ("a", "E1", "Long queue"), ("c", "E3", "Fog") }, saved.Select(x => (x.Event.Uid, x.Event.Code, x.Event.Description)));
        }

        [Fact]
        public void SendsValidEventsOncePerUidToTheirEndpointAndNotAgainUnchanged()
        {
            using var server = new StandIn(
                new CannedResponse { Method = "POST", Path = "/events/trusted", Status = 201, Body = Reports("E1") },
                new CannedResponse { Method = "POST", Path = "/events/untrusted", Status = 201, Body = Reports("E2") });
            var agent = TestFactory.Create().Resolve<IEventAgent>();
            var untrusted = NewEvent("u", "Report");
            untrusted.IsTrusted = false;

            // A repeated uid, an event that has only a Uid, and an untrusted event in one batch.
            // The test expects the first "a" sent once, "x" not sent, and the untrusted event
            // posted to its own endpoint.
            agent.Process(new[] { NewEvent("a", "Queue"), NewEvent("a", "Queue again"), new Event { Uid = "x" }, untrusted });
            agent.Process(new[] { NewEvent("a", "Queue"), untrusted });

            // The quoted "\"Queue\"" matches only the exact description, not "Queue again". Single
            // also proves that the unchanged second batch posted nothing.
            Assert.Contains("\"Queue\"", Assert.Single(server.Calls("/events/trusted")).Body);
            Assert.Contains("\"Report\"", Assert.Single(server.Calls("/events/untrusted")).Body);
        }

        [Fact]
        public void MapMatchingSendsTheEventOnItsMostMatchedArc()
        {
            using var server = new StandIn(new CannedResponse { Method = "POST", Path = "/events/trusted", Status = 201, Body = Reports("E1") });
            // Arc 7 appears twice among the four results and every other arc once. The test
            // expects arc 7 with the coordinates of its first result, 9.1 and 45.1.
            var matching = new MapMatching(new MapMatchingResult { Arc = 0 }, new MapMatchingResult { Arc = 7, Longitude = 9.1, Latitude = 45.1 },
                new MapMatchingResult { Arc = 9 }, new MapMatchingResult { Arc = 7, Longitude = 9.2, Latitude = 45.2 });
            // The config turns map matching on and keeps the same EventsPath, so the constructor's
            // delete still clears this file.
            var factory = TestFactory.Create(matching, f => f.RegisterInstance<IWazeGatewayConfig>(new WazeGatewayConfig { EventsPath = EventsPath, EnableMapMapping = true }));

            factory.Resolve<IEventAgent>().Process(new[] { NewEvent("a", "Queue") });

            var location = factory.Resolve<IJsonSerializer>().Deserialize<EventCollection>(server.Calls("/events/trusted")[0].Body).Events.ParseLocations().Single().Location;
            Assert.Equal(("1", "7"), (location.Type, location.Arcs.Single().Id));
            Assert.Equal(new[] { 9.1, 45.1 }, ((GeoPoint)location.Geometry).Coordinates);
        }

        /// <summary>
        /// A complete, trusted, active event with one point. Only uid and description vary, so two
        /// calls with the same arguments give events that differ only by instance.
        /// </summary>
        private static Event NewEvent(string uid, string description) => new Event
        {
            Uid = uid,
            Description = description,
            StartTime = new DateTime(2026, 1, 1, 8, 0, 0, DateTimeKind.Utc),
            Source = "Waze",
            Type = 1,
            SubType = 2,
            Priority = "1",
            IsActive = true,
            IsTrusted = true,
            Geometry = new List<Point> { new Point(9.19, 45.46) }
        };

        /// <summary>
        /// Builds the server's reply with one report per code, in the given order. For example,
        /// Reports("E1", "E2") gives two reports, each with status 201 and an empty error list.
        /// </summary>
        private static string Reports(params string[] codes)
            => "{\"EvtRequestReports\":[" + string.Join(",", codes.Select(c => $"{{\"EvtCode\":\"{c}\",\"HttpStatus\":\"201\",\"Errors\":[]}}")) + "]}";

        /// <summary>A map matcher already loaded, matching every point list to the given results.</summary>
        private class MapMatching : IMapMatchingRouter
        {
            private readonly MapMatchingResult[] results;

            /// <summary>
            /// Resolve ignores the points and returns this same array on every call.
            /// </summary>
            public MapMatching(params MapMatchingResult[] results) => this.results = results;

            public bool IsInitialized => true;

            /// <summary>
            /// Throws so that a test fails if the agent tries to load a network instead of using
            /// the given results.
            /// </summary>
            public void Load(int maxArcDistance, IEnumerable<INode> nodes, IEnumerable<IArc> arcs) => throw new InvalidOperationException();

            public MapMatchingResult[] Resolve(IEnumerable<IGeographyPoint> points) => results;
        }
    }
}
