/*
 * Reads a JWT out of a token-endpoint response body and extracts its role names.
 */
using System.Collections.Generic;
using System.IdentityModel.Tokens.Jwt;

namespace Braroro.Elvovia.TC.Libs.Hosting.Authentication.Models
{
    public interface IJwtParser
    {
        JwtSecurityToken ParseToken(string content);
        List<string> ParseRole(JwtSecurityToken token);
    }
}
