/*
 * Token settings: endpoint and client credentials for password-grant requests, plus issuer,
 * audience, signing secret and lifetime for issued tokens.
 */
using Braroro.Elvovia.TC.Libs.Abstractions.Rest;

namespace Braroro.Elvovia.TC.Libs.Hosting.Authentication.Config
{
    public interface IJwtConfig : IRestClientConfiguration
    {
        string Authority { get; }
        string Realm { get; set; }
        int ExpiresIn { get; }
        string ClientID { get; }
        string ClientSecret { get; }
        string EndPoint { get; }
    }
}
