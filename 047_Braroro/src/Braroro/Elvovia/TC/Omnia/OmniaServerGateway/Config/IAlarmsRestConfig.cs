/*
 * Adds an alarms endpoint and a token to the shared REST client configuration.
 */
using Braroro.Elvovia.TC.Libs.Abstractions.Rest;

namespace Braroro.Elvovia.TC.Omnia.OmniaServerGateway.Config
{
    public interface IAlarmsRestConfig : IRestClientConfiguration
    {
        string EndPointAlarms { get; }
        string Token { get; }
    }
}
