// The main server's event DTO (another system): the parts of an event the gateway fills
// (Mapping/MapperConfig) and reads back.
namespace OmniaServer.DataLayer.Events
{
    /// <summary>Who produced the event.</summary>
    public class Source
    {
        public string Processor { get; set; }
        public string Delegate { get; set; }
    }

    /// <summary>The event status id ("A" active, "T" terminated).</summary>
    public class Status
    {
        public string Id { get; set; }
    }

    public class StartTime
    {
        public System.DateTime? Value { get; set; }
    }

    public class EndTime
    {
        public System.DateTime? Value { get; set; }
    }

    /// <summary>A key and value pair of the event.</summary>
    public class Parameter
    {
        public Parameter()
        {
        }

        public Parameter(string key, string value)
        {
            Key = key;
            Value = value;
        }

        public string Key { get; set; }
        public string Value { get; set; }
    }

    /// <summary>Kinds of location; sent by name.</summary>
    public enum LocationType
    {
        ARC,
        POINT
    }
}
