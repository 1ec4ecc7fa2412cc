/*
 * REST client settings for cameras, adding an endpoint and a token.
 */
using Braroro.Elvovia.TC.Libs.Abstractions.Rest;

namespace Braroro.Elvovia.TC.Omnia.WazeAdapter.Config
{
 
    public interface ICamerasRestConfig : IRestClientConfiguration
    {
        string EndPoint { get; }
        string Token { get; }
    }
}
