/*
 * Extends the shared REST client configuration with a camera endpoint and its own token.
 */
using Braroro.Elvovia.TC.Libs.Abstractions.Rest;

namespace Braroro.Elvovia.TC.Omnia.OmniaServerGateway.Config
{
    public interface ICamerasRestConfig : IRestClientConfiguration
    {
        string EndPoint { get; }
        string Token { get; } //specific camera app token
    }
}
