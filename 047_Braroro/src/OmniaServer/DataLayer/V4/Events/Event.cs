// The main server's event DTO (another system): the event the gateway sends and reads
// (Events/EventRestClient), filled by Mapping/MapperConfig and Events/DataModelExtensions.
using System.Collections.Generic;
using OmniaServer.DataLayer.Events;
using OmniaServer.DataLayer.V5.Events;
using Classification = OmniaServer.DataLayer.V3.Events.Classification;

namespace OmniaServer.DataLayer.V4.Events
{
    public class Event
    {
        public string EventCode { get; set; }
        public string Description { get; set; }
        public string CreatorUserName { get; set; }
        public string ValidatorUserName { get; set; }
        public Source Source { get; set; }
        public Classification Classification { get; set; }
        public Status Status { get; set; }
        public StartTime StartTime { get; set; }
        public EndTime EndTime { get; set; }
        public Category Category { get; set; }
        public List<Parameter> Parameters { get; set; }
        public Location Location { get; set; }
        public Situation IncidentAttributes { get; set; }
    }

    /// <summary>
    /// Where the event is: its type, the arcs and the geometry. Geometry holds a GeoJson geometry
    /// (GeoPoint, GeoLineString) once built or parsed; read from JSON it holds the raw object until
    /// ParseLocations.
    /// </summary>
    public class Location
    {
        public string Type { get; set; }
        public List<ArcProperty> Arcs { get; set; }
        public object Geometry { get; set; }
    }

    public class ArcProperty
    {
        public ArcProperty()
        {
        }

        public ArcProperty(string id)
        {
            Id = id;
        }

        public string Id { get; set; }
    }

    /// <summary>The events as the server sends and takes them.</summary>
    public class EventCollection
    {
        public List<Event> Events { get; set; }
    }

    /// <summary>The server's answer for one event sent.</summary>
    public class EvtRequestReport
    {
        public string EvtCode { get; set; }
        public string EvtTitle { get; set; }
        public string HttpStatus { get; set; }
        public List<string> Errors { get; set; } = new List<string>();
    }

    /// <summary>The server's answer to a send: one report per event, in order.</summary>
    public class EvtRequestReportsContainer
    {
        public List<EvtRequestReport> EvtRequestReports { get; set; }
    }
}
