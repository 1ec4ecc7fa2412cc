// The main server's event DTO (another system), V3 parts the gateway fills.
namespace OmniaServer.DataLayer.V3.Events
{
    /// <summary>The event priority.</summary>
    public class Classification
    {
        public string Id { get; set; }
    }

    /// <summary>An attachment added to an event; the gateway only passes it through.</summary>
    public class Attachment
    {
    }
}
