/*
 * Lets a parsed JWT be queried like a claim list, returning the first value of the given claim
 * type or null.
 */
using System.IdentityModel.Tokens.Jwt;
using System.Security.Claims;

namespace Braroro.Elvovia.TC.Libs.Hosting.Authentication
{
    internal static class JwtExtensions
    {
        internal static string GetClaimValue(this JwtSecurityToken token, string type)
        {
            return token.Claims.GetClaimValue(type);
        }
    }
}
