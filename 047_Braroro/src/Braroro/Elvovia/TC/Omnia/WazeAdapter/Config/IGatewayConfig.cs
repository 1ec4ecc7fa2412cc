/*
 * Read-only view of the gateway settings used by the events code.
 */
namespace Braroro.Elvovia.TC.Omnia.WazeAdapter.Config
{
    public interface IGatewayConfig
    {
        string EventsPath { get; }
        EventsRestConfig EventsRest { get; }    
        bool EnableMapMapping { get; }
        int MaxArcDistance { get; }
    }
}
