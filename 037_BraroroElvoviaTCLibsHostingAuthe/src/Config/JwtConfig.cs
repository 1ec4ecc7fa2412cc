using System;
using Microsoft.IdentityModel.Tokens;
using System.Security.Cryptography;

namespace Braroro.Elvovia.TC.Libs.Hosting.Authentication.Config
{
    /// <summary>
    /// A config item representing the jwt authentication
    /// </summary>
    public class JwtConfig
    {
        /// <summary>
        /// Cached result of GetTokenValidationParameters; once set, later changes to
        /// TokenValidationParameters are ignored.
        /// </summary>
        TokenValidationParameters parameters;

        /// <summary>
        /// Is the middleware enabled or not
        /// </summary>
        public bool Enabled { get; set; }

        /// <summary>
        /// The type of the underlying middleware.
        /// </summary>
        public JwtMiddlewareType Type { get; set; } = JwtMiddlewareType.Bearer;

        /// <summary>
        /// Shall be the token error details included in the project.
        /// Since this field is configurable, it therefore depends on the environment.
        /// </summary>
        public bool IncludeErrorDetails { get; set; }

        /// <summary>
        /// A built-in structure defining the parameters for
        /// validation.
        /// </summary>
        public JwtTokenValidationParameters TokenValidationParameters { get; set; }

        /// <summary>
        /// If token validation parameters are not provided, will return default ones.
        /// </summary>
        /// <remarks>Generates key from inserted string using a UTF8 encoding</remarks>
        public TokenValidationParameters GetTokenValidationParameters()
        {
            // Parameters are built once and reused, so the RSA key is imported only on the first
            // call.
            if (parameters != null)
            {
                return parameters;
            }

            if (TokenValidationParameters == null)
            {
                // Without configured parameters, a default instance with no signing key is cached
                // and returned.
                parameters = new TokenValidationParameters();
                return parameters;
            }

            // The configured object itself is reused, so setting the signing key below also
            // changes TokenValidationParameters.
            parameters = TokenValidationParameters;

            // The symmetric key takes precedence; the RSA key is read only when no symmetric
            // string is set, and with neither no signing key is assigned.
            if (TokenValidationParameters.SymmetricSecurityKey != null)
            {
                parameters.IssuerSigningKey = new SymmetricSecurityKey(System.Text.Encoding.UTF8.GetBytes(TokenValidationParameters.SymmetricSecurityKey));
            }
            else if (TokenValidationParameters.RsaSecurityKey != null)
            {
                var provider = RSA.Create();
                // The RSA string must be a Base64 SubjectPublicKeyInfo (DER public key); bad
                // Base64 throws FormatException and a bad key throws CryptographicException,
                // leaving the cache set without a key.
                provider.ImportSubjectPublicKeyInfo(Convert.FromBase64String(TokenValidationParameters.RsaSecurityKey), out _);
                parameters.IssuerSigningKey = new RsaSecurityKey(provider);
            }

            return parameters;
        }

    }

    /// <summary>
    /// Custom token validation class, that uses a string
    /// instead of a bunch of bytes.
    /// </summary>
    public class JwtTokenValidationParameters : TokenValidationParameters
    {
        /// <summary>
        /// Custom property for creating a <see cref="SecurityKey"/>.
        /// Key is symmetric.
        /// </summary>
        public string SymmetricSecurityKey { get; set; }

        /// <summary>
        /// Custom property for creating a <see cref="SecurityKey"/>.
        /// Key is asymmetric. 
        /// This property contains the public key which will be later used for JWT validation.
        /// </summary>
        public string RsaSecurityKey { get; set; }

    }

    /// <summary>
    /// All supported JWT middleware types
    /// </summary>
    public enum JwtMiddlewareType
    {
        /// <summary>
        /// A custom, non-standard JWT middleware.
        /// </summary>
        Simple,
        /// <summary>
        /// A Bearer, built-in standard JWT middleware.
        /// </summary>
        Bearer
    }
}
