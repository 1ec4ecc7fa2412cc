/*
 * Registers the authentication hosting pieces in the dependency factory: the startup configurer,
 * the hosting auth config and a JWT bearer event handler. Only when login is enabled with a mode
 * does it add the login controller, its config, and the login manager and token parser for that
 * mode. The config is resolved during registration, so RegisterConfig for IHostingAuthConfig must
 * come before the Resolve call.
 */
using Braroro.Elvovia.Libs.DependencyInjection;
using Braroro.Elvovia.TC.Libs.Abstractions.Config;
using Braroro.Elvovia.TC.Libs.Abstractions.Hosting;
using Braroro.Elvovia.TC.Libs.Hosting.AspNetCore;
using Braroro.Elvovia.TC.Libs.Hosting.Authentication.Config;
using Braroro.Elvovia.TC.Libs.Hosting.Authentication.Controllers;
using Braroro.Elvovia.TC.Libs.Hosting.Authentication.JwtMiddleware;
using Braroro.Elvovia.TC.Libs.Hosting.Authentication.LoginLogics;
using Braroro.Elvovia.TC.Libs.Hosting.Authentication.LoginLogics.Models;

namespace Braroro.Elvovia.TC.Libs.Hosting.Authentication
{
    public static class DependencyFactoryExtensions
    {
        public static IDependencyFactory UseAutenticationSimple(
            this IDependencyFactory dependencyFactory)
        {
            dependencyFactory.RegisterType<IConfigureHosting, StartupConfigure>(typeof(StartupConfigure).FullName);
            dependencyFactory.RegisterConfig<IHostingAuthConfig, HostingAuthConfig>();
            dependencyFactory.RegisterType<IJwtBearerHandler, JwtBearerHandler>(new RegisterOptions() { OnlyIfDontExist = true });

            var login = dependencyFactory.Resolve<IHostingAuthConfig>()?.Login;
            // Mode is trimmed and lowercased, so " KeyCloak " matches the "keycloak" case.
            var loginType = login?.Mode?.Trim().ToLower();
            // If Login.Enabled is null or false, or the mode is blank, only the three base
            // registrations are made.
            if (login?.Enabled != true || string.IsNullOrEmpty(loginType))
            {
                return dependencyFactory;
            }

            //Register login controller to receive the login request
            dependencyFactory.RegisterConfig<ILoginConfig, LoginConfig>();
            dependencyFactory.RegisterHostController<LoginController>();

            // An enabled login with an unrecognised mode still registers the controller and
            // LoginConfig but no ILoginManager.
            switch (loginType)
            {
                case "db":
                    dependencyFactory.RegisterType<ILoginManager, RepositoryLogin>();
                    break;
                // keycloak and oauth share OAuth2Login and differ only in how roles are read from
                // the token; db registers no IJwtParser.
                case "keycloak":
                    dependencyFactory.RegisterType<ILoginManager, OAuth2Login>();
                    dependencyFactory.RegisterType<IJwtParser, KeycloakParser>();
                    break;
                case "oauth":
                    dependencyFactory.RegisterType<ILoginManager, OAuth2Login>();
                    dependencyFactory.RegisterType<IJwtParser, OAuth2Parser>();
                    break;
            }

            return dependencyFactory;
        }
    }
}
