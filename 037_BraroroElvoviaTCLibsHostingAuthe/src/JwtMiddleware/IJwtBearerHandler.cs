using Microsoft.AspNetCore.Authentication.JwtBearer;

namespace Braroro.Elvovia.TC.Libs.Hosting.Authentication.JwtMiddleware
{
    /// <summary>
    /// A contract for JWT Bearer handling.
    /// </summary>
    public interface IJwtBearerHandler
    {
        /// <summary>
        /// A contract for handling JWT events coming from the JWT token validation middleware.
        /// </summary>
        /// <returns></returns>
        JwtBearerEvents CreateJwtBearerEvents();
    }
}
