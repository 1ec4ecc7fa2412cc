using System;
using System.Security.Claims;

namespace Braroro.Elvovia.TC.Libs.Hosting.Authentication.Config
{
    /// <summary>
    /// A config item representing the authorization middleware
    /// </summary>
    public class AuthorizationConfig
    {
        /// <summary>
        /// Is the middleware enabled or not
        /// </summary>
        public bool Enabled { get; set; }

        /// <summary>
        /// Represents a collection of policies that
        /// can be applied for a user.
        /// </summary>
        public AuthorizationPolicy[] Policies { get; set; }

    }

    /// <summary>
    /// Represents a policy containing a claim with appointed value that
    /// the user must have in order to pass the policy.
    /// </summary>
    public class AuthorizationPolicy
    {
        /// <summary>
        /// The name of the policy 
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// The name of the claim type to verify.
        /// </summary>
        public string ClaimType { get; set; }

        /// <summary>
        /// A list of values that the user must have.
        /// </summary>
        public string[] AllowedValues { get; set; }

        /// <summary>
        /// ClaimType is the Name of the ClaimType Type, not the Uri.
        /// So we get the Uri by reading the field of the <see cref="ClaimTypes"/>.
        /// This was for avoiding horrible Uris in request headers.
        /// </summary>
        public string ClaimSchema => typeof(ClaimTypes).GetField(ClaimType).GetRawConstantValue().ToString();

    }
}
