/*
 * Logs a user in from the user repository. The stored password must be non-blank and equal to the
 * crypter's output for the supplied password. The identity then gets the user name and one role
 * claim per stored role description; any failure throws ArgumentException.
 */
using Braroro.Elvovia.TC.Libs.Abstractions.Hosting.Authentication;
using Braroro.Elvovia.TC.Libs.Abstractions.Util;
using Braroro.Elvovia.TC.Libs.Hosting.Authentication.LoginLogics.Models;
using System;
using System.Security.Claims;

namespace Braroro.Elvovia.TC.Libs.Hosting.Authentication.LoginLogics
{
    public class RepositoryLogin : ILoginManager
    {
        private readonly IUserRepository users;
        private readonly ICrypter security;

        public RepositoryLogin(
            IUserRepository users,
            ICrypter security)
        {
            this.users = users ?? throw new ArgumentNullException(nameof(users));
            this.security = security ?? throw new ArgumentNullException(nameof(security));
        }

        public ClaimsIdentity Login(LoginModel info)
        {
            // A missing user and a user with a blank stored password both fail as an invalid user.
            string pass = users.Select(info.Username)?.Password;
            if (string.IsNullOrWhiteSpace(pass))
            {
                throw new ArgumentException("Invalid user " + info.Username);
            }
            if (!security.CryptCredential(info.Password).Equals(pass))
            {
                throw new ArgumentException("Invalid password for user " + info.Username);
            }

            var identity = new ClaimsIdentity("Bearer");
            identity.AddClaim(new Claim(ClaimTypes.Name, info.Username));
            // Reads the user from the repository a second time to get its roles.
            users.Select(info.Username).Roles.ForEach(_ => identity.AddClaim(new Claim(ClaimTypes.Role, _.Description)));
            return identity;
        }
    }
}
