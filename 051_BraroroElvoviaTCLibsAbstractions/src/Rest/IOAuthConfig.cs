/*
 * OAuth settings that can validate themselves, pairing a token request with a request
 * configuration and an Enabled switch.
 */
namespace Braroro.Elvovia.TC.Libs.Abstractions.Rest
{
    public interface IOAuthConfig : IsValidable
    {
        bool Enabled { get; }

        ITokenRequestConfig GenerateTokenRequest { get; }

        IRequestConfig NewRequest { get; }
    }
}
