/*
 * REST client settings for travel times, with a measures endpoint and a token.
 */
using Braroro.Elvovia.TC.Libs.Abstractions.Rest;

namespace Braroro.Elvovia.TC.Omnia.WazeAdapter.Config
{
    public interface ITravelTimeRestConfig : IRestClientConfiguration
    {
        string EndPointMeasures { get; }
        string Token { get; }
    }
}
