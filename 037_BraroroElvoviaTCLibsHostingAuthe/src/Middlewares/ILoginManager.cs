/*
 * Turns submitted credentials into a ClaimsIdentity; both implementations throw ArgumentException
 * on rejection.
 */
using Braroro.Elvovia.TC.Libs.Hosting.Authentication.Models;
using System.Security.Claims;

namespace Braroro.Elvovia.TC.Libs.Hosting.Authentication.Middlewares
{
    public interface ILoginManager
    {
        ClaimsIdentity Login(LoginModel info);
    }
}
