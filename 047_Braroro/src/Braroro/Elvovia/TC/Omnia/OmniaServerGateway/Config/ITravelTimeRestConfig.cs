/*
 * Adds a measures endpoint and a token to the shared REST client configuration.
 */
using Braroro.Elvovia.TC.Libs.Abstractions.Rest;

namespace Braroro.Elvovia.TC.Omnia.OmniaServerGateway.Config
{
    public interface ITravelTimeRestConfig : IRestClientConfiguration
    {
        string EndPointMeasures { get; }
        string Token { get; }
    }
}
