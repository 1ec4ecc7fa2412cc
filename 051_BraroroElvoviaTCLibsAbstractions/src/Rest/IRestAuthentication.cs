/*
 * Contract that takes credentials and returns an AuthenticationToken, and separately checks a
 * token passed as a plain string.
 */
using Braroro.Elvovia.TC.Libs.Abstractions.Rest;

namespace Braroro.Elvovia.TC.Libs.Abstractions.Rest
{
    public interface IRestAuthentication
    {
        AuthenticationToken Authenticate(AuthenticationCredentials credentials);
        bool CheckAuthentication(string token);

    }
}
