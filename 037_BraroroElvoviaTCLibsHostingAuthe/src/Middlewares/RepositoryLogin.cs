/*
 * Authenticates a user against a local user repository. The crypter's output for the submitted
 * password is compared with the stored password, and on a match an identity is built with the
 * user's name and one role claim per stored role description.
 */
using Braroro.Elvovia.TC.Libs.Abstractions.Hosting.Authentication;
using Braroro.Elvovia.TC.Libs.Abstractions.Util;
using Braroro.Elvovia.TC.Libs.Hosting.Authentication.Models;
using System;
using System.Security.Claims;

namespace Braroro.Elvovia.TC.Libs.Hosting.Authentication.Middlewares
{
    public class RepositoryLogin : ILoginManager
    {
        private readonly IUserRepository users;
        private readonly ICrypter security;

        public RepositoryLogin(IUserRepository users, ICrypter security)
        {
            this.users = users ?? throw new ArgumentNullException(nameof(users));
            this.security = security ?? throw new ArgumentNullException(nameof(security));
        }

        public ClaimsIdentity Login(LoginModel info)
        {
            var userData = users.Select(info.Username);

            var password = userData?.Password;
            // A missing user and a user with a blank stored password are both rejected here,
            // before any crypting is done.
            if (string.IsNullOrWhiteSpace(password))
            {
                throw new ArgumentException("Invalid user " + info.Username);
            }

            // Exact-match comparison, so stored values must be in the form CryptCredential
            // produces.
            if (security.CryptCredential(info.Password).Equals(password) == false)
            {
                throw new ArgumentException($"Invalid password for user {info.Username}");
            }

            ClaimsIdentity identity = new ClaimsIdentity("Bearer");
            identity.AddClaim(new Claim(ClaimTypes.Name, info.Username));
            users.Select(info.Username).Roles.ForEach(x =>
            {
                identity.AddClaim(new Claim(ClaimTypes.Role, x.Description));
            });

            return identity;

        }
    }
}
