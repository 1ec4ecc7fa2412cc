using Braroro.Elvovia.TC.Libs.Abstractions.Rest;

namespace Braroro.Elvovia.TC.Omnia.OmniaServerGateway.Config
{
    /// <summary>
    /// Parking houses use four endpoints that share one token; AlarmCode and AlarmDescription fill
    /// the denied-access alarm.
    /// </summary>
    public interface IParkingHousesRestConfig : IRestClientConfiguration
    {
        string AlarmCode { get; } //code for parking house access denied
        string AlarmDescription { get; }
        string EndPointParkingHouses { get; }
        string EndPointAlarms { get; }
        string EndPointStatus { get; }
        string EndPointMeasures { get; }
        string Token { get; } //specific parking houses app token
    }
}
