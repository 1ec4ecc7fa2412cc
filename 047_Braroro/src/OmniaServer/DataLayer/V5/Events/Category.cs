// The main server's event DTO (another system), V5 parts the gateway fills.
namespace OmniaServer.DataLayer.V5.Events
{
    /// <summary>Type and subtype of an event.</summary>
    public class Category
    {
        public Type Type { get; set; }
        public Subtype Subtype { get; set; }
    }

    public class Type
    {
        public int Id { get; set; }
    }

    public class Subtype
    {
        public int Id { get; set; }
    }

    /// <summary>Incident attributes: one '1' per lane taken.</summary>
    public class Situation
    {
        public string LanesBitmask { get; set; }
    }
}
