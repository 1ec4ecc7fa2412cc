using Braroro.Elvovia.TC.Libs.Abstractions.Config;
using Braroro.Elvovia.TC.Libs.Abstractions.Rest;

namespace Braroro.Elvovia.TC.Libs.Hosting.Authentication.Config
{
    /// <summary>
    /// An interface for getting an login configuration.
    /// </summary>
    public interface ILoginConfig : IRestClientConfiguration
    {
        /// <summary>
        /// Gets whether the configured login is enabled.
        /// </summary>
        bool Enabled { get; }

        /// <summary>
        /// Gets the mode of the login configuration.
        /// </summary>
        string Mode { get; }

        /// <summary>
        /// Gets the expiration time of the token in seconds. Choose one replying to your environment.
        /// </summary>
        int ExpiresIn { get; }

        /// <summary>
        /// Gets the ID of the client on whose behalf the Users should be authenticated.
        /// </summary>
        string ClientID { get; }

        /// <summary>
        /// Gets the secret of the client on whose behalf the Users should be authenticated.
        /// </summary>
        string ClientSecret { get; }

        /// <summary>
        /// Gets the end point of the login service.
        /// </summary>
        string EndPoint { get; }
    }

    /// <summary>
    /// An class for holding the an login configuration.
    /// </summary>
    [ConfigSection("HostingAuth.Login")]
    public class LoginConfig : ILoginConfig
    {
        /// <summary>
        /// Defines whether the Gzip decompression is used or not
        /// </summary>
        public bool UseGzipAutomaticDecompression { get; set; }

        /// <summary>
        /// Gets or sets whether the Restful service Authentication is enabled.
        /// </summary>
        public bool Enabled { get; set; }

        /// <summary>
        /// Gets or sets the mode of the login configuration.
        /// </summary>
        public string Mode { get; set; }

        /// <summary>
        /// Gets or sets the expiration time of the token in seconds.
        /// </summary>
        public int ExpiresIn { get; set; }

        /// <summary>
        /// Gets or sets the ID of the client on whose behalf the Users should be authenticated.
        /// </summary>
        public string ClientID { get; set; }

        /// <summary>
        /// Gets or sets the secret of the client on whose behalf the Users should be authenticated.
        /// </summary>
        public string ClientSecret { get; set; }

        /// <summary>
        /// Gets or sets the end point of the login service.
        /// </summary>
        public string EndPoint { get; set; }

        /// <summary>
        /// Gets or sets the base address of the service.
        /// </summary>
        public string BaseAddress { get; set; }

        /// <summary>
        /// Gets or sets the timeout of the HTTP connection.
        /// </summary>
        public int Timeout { get; set; }

        /// <summary>
        /// Gets or sets whether HTTPS shall be bypassed or not.
        /// </summary>
        public bool BypassHttps { get; set; }

        /// <summary>
        /// Gets or sets whether HTTPS shall be used or not.
        /// </summary>
        public bool UseHttps { get; set; }

        /// <summary>
        /// Gets or sets the path to the certificate.
        /// </summary>
        public string SecurityCertificationPath { get; set; }

        /// <summary>
        /// Gets or sets the password of the certificate.
        /// </summary>
        public string SecurityCertificationPassword { get; set; }
    }
}
