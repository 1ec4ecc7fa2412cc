/*
 * Middleware contract: Invoke handles one request in the ASP.NET Core pipeline.
 */
using Microsoft.AspNetCore.Http;
using System.Threading.Tasks;

namespace Braroro.Elvovia.TC.Libs.Hosting.Authentication.Middlewares
{
    public interface ITokenMiddleware
    {
        Task Invoke(HttpContext context);
    }
}
