using System.Threading.Tasks;
using Microsoft.AspNetCore.Http;

namespace Braroro.Elvovia.TC.Libs.Hosting.Authentication.LoginLogics
{
    /// <summary>
    /// A middleware contact. Invokes either a token-related 
    /// connection handling, or any operation. 
    /// </summary>
    public interface ITokenMiddleware
    {
        /// <summary>
        /// A 'runtime' method, that is invoked when some operation
        /// is performed in the microservice.
        /// </summary>
        /// <param name="context"></param>
        Task Invoke(HttpContext context);
    }
}
