/*
 * REST client settings for parking houses, with endpoints for measures and alarms, an alarm code
 * and description, and a token.
 */
using Braroro.Elvovia.TC.Libs.Abstractions.Rest;

namespace Braroro.Elvovia.TC.Omnia.WazeAdapter.Config
{
    public interface IParkingHousesRestConfig : IRestClientConfiguration
    {
        string EndPointMeasures { get; }
        string EndPointAlarms { get; }
        string AlarmCode { get; }
        string AlarmDescription { get; }
        string Token { get; }
    }
}
