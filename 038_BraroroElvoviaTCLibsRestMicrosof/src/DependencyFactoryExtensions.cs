/*
 * Wires the HttpClient-based REST implementation into a dependency factory. One call registers the
 * client and OAuth configurations through RegisterConfig, and the client, request and OAuth client
 * through RegisterType. A resolver helper builds a client bound to a configuration the caller
 * supplies for that one resolve.
 */
using Braroro.Elvovia.Libs.DependencyInjection;
using Braroro.Elvovia.TC.Libs.Abstractions.Config;
using Braroro.Elvovia.TC.Libs.Abstractions.Rest;
using Braroro.Elvovia.TC.Libs.Abstractions.Rest.OAuth;
using Braroro.Elvovia.TC.Libs.Rest.Microsoft.OAuth2;
using Braroro.Elvovia.TC.Libs.Rest.Microsoft.Config;

namespace Braroro.Elvovia.TC.Libs.Rest.Microsoft
{
    public static class DependencyFactoryExtensions
    {
        /// <summary>
        /// Register restClient, restRequest and restClientConfiguration in dependency factory.
        /// </summary>
        /// <param name="dependencyFactory"></param>
        /// <returns></returns>
        public static IDependencyFactory UseMicrosoftRestClient(this IDependencyFactory dependencyFactory)
        {
            // RestClient's only constructor takes an IRestClientConfiguration, so resolving
            // IRestClient depends on a configuration being available, from this registration or
            // from the override in ResolveRestClient.
            dependencyFactory.RegisterConfig<IRestClientConfiguration, RestClientConfiguration>();
            dependencyFactory.RegisterType<IRestClient, RestClient>();
            dependencyFactory.RegisterType<IRestRequest, RestRequest>();
            dependencyFactory.RegisterConfig<IOAuthConfig, OAuthConfig>();
            dependencyFactory.RegisterType<IOAuthRestClient, OAuthRestClient>();

            // Returning the same factory lets this call be chained with other registrations.
            return dependencyFactory;
        }

        #region Resolver

        public static IRestClient ResolveRestClient(this IDependencyResolver dependencyResolver, IRestClientConfiguration config)
        {
            // The tuple keys the given config by the IRestClientConfiguration type, so this
            // resolve receives that instance for the constructor parameter instead of the
            // registered configuration.
            return dependencyResolver.Resolve<IRestClient>(
                ( typeof( IRestClientConfiguration ), null, config )
                );
        }

        #endregion
    }
}
