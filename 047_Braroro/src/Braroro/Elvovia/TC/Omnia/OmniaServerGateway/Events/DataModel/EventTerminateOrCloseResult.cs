/*
 * Outcome of a terminate or close call, keyed by UUID and event code.
 */
namespace Braroro.Elvovia.TC.Omnia.OmniaServerGateway.Events.DataModel
{
    public class EventTerminateOrCloseResult
    {
        public string Uuid { get; set; }
        public string EventCode { get; set; }
        public bool Success { get; set; }
    }
}
