/*
 * Request item for closing an event, identified by event code and UUID; IsTerminated is fixed to
 * true and Note may be set after construction.
 */
namespace Braroro.Elvovia.TC.Omnia.OmniaServerGateway.Events.DataModel
{
    public class EventTerminateOrCloseRequest
    {
        public EventTerminateOrCloseRequest(string eventCode, string uuid)
        {
            EventCode = eventCode;
            Uuid = uuid;
        }

        public string Uuid { get; set; }

        public string EventCode { get; set; }
        public bool IsTerminated => true;
        public string Note { get; set; }
    }
}
