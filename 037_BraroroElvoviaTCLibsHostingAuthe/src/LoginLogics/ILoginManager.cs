using System.Security.Claims;
using Braroro.Elvovia.TC.Libs.Hosting.Authentication.LoginLogics.Models;

namespace Braroro.Elvovia.TC.Libs.Hosting.Authentication.LoginLogics
{
    /// <summary>
    /// A contract for log-in management. 
    /// </summary>
    public interface ILoginManager
    {
        /// <summary>
        /// Validates login credentials and parses the result.
        /// If operation is validated, produces a Claims Identity containing parsed data.
        /// </summary>
        /// <param name="info"></param>
        /// <returns></returns>
        ClaimsIdentity Login(LoginModel info);
    }
}
