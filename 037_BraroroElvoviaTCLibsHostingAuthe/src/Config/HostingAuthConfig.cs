using Braroro.Elvovia.TC.Libs.Abstractions.Config;

namespace Braroro.Elvovia.TC.Libs.Hosting.Authentication.Config
{
    /// <summary>
    /// An interface for getting Elvovia app authentication configuration.
    /// </summary>
    public interface IHostingAuthConfig
    {
        /// <summary>
        /// Gets the authorization configuration.
        /// </summary>
        AuthorizationConfig Authorization { get; }

        /// <summary>
        /// Gets the JWT configuration.
        /// </summary>
        JwtConfig JwtAuthentication { get; }

        /// <summary>
        /// Gets the login configuration.
        /// </summary>
        LoginConfig Login { get; }
    }

    /// <summary>
    /// An class for holding the Elvovia app authentication configuration.
    /// </summary>
    [ConfigSection("HostingAuth")]
    public class HostingAuthConfig : IHostingAuthConfig
    {
        /// <summary>
        /// Gets or sets the authorization configuration.
        /// </summary>
        public AuthorizationConfig Authorization { get; set; }

        /// <summary>
        /// Gets or sets the JWT configuration.
        /// </summary>
        public JwtConfig JwtAuthentication { get; set; }

        /// <summary>
        /// Gets or sets the login configuration.
        /// </summary>
        public LoginConfig Login { get; set; }
    }
}
