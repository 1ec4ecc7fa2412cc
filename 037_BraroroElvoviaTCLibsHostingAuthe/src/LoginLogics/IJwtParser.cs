using System.Collections.Generic;
using System.IdentityModel.Tokens.Jwt;

namespace Braroro.Elvovia.TC.Libs.Hosting.Authentication.LoginLogics
{
    /// <summary>
    /// A contract for token related operations.
    /// </summary>
    public interface IJwtParser
    {
        /// <summary>
        /// Parses the token among the content. 
        /// </summary>
        /// <param name="content"></param>
        /// <returns></returns>
        JwtSecurityToken ParseToken(string content);

        /// <summary>
        /// Parses roles matching the Role key (claims[0]).
        /// </summary>
        /// <param name="token"></param>
        /// <returns></returns>
        List<string> ParseRole(JwtSecurityToken token);
    }
}
