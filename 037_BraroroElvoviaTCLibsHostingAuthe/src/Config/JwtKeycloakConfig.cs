using Braroro.Elvovia.TC.Libs.Abstractions.Config;

namespace Braroro.Elvovia.TC.Libs.Hosting.Authentication.Config
{
    /// <summary>
    /// Structure to keep jwt config
    /// </summary>
    [ConfigSection("JwtKeycloak")]
    public class JwtKeycloakConfig : IJwtConfig
    {
        /// <summary>
        /// Jwt token issuer
        /// </summary>
        public string Authority { get; set; }

        /// <summary>
        /// Jwt owner realm
        /// </summary>
        public string Realm { get; set; }

        /// <summary>
        /// Time in minutes to jwt was expires.
        /// </summary>
        public int ExpiresIn { get; set; }

        /// <summary>
        /// Client identifier
        /// </summary>
        public string ClientID { get; set; }

        /// <summary>
        /// Token secret key
        /// </summary>
        public string ClientSecret { get; set; }
    }
}
