/*
 * Registers the web host settings type and maps IWebHost to WebHostWraper as a singleton, so every
 * resolution of IWebHost gets the same host instance; the factory is returned so calls can be
 * chained.
 */
using Braroro.Elvovia.Libs.DependencyInjection;
using Braroro.Elvovia.TC.Libs.Abstractions.Config;
using Braroro.Elvovia.TC.Libs.Abstractions.Hosting;
using Braroro.Elvovia.TC.Libs.Hosting.AspNetCore.Config;

namespace Braroro.Elvovia.TC.Libs.Hosting.AspNetCore
{
    public static class DependencyFactoryExtensions
    {
        public static IDependencyFactory UseAspNetCoreHosting(this IDependencyFactory dependencyFactory)
        {

            dependencyFactory.RegisterConfig<IWebHostConfig, WebHostConfig>();
            dependencyFactory.RegisterTypeAsSingleton<IWebHost, WebHostWraper>();
            return dependencyFactory;
        }
    }
}
