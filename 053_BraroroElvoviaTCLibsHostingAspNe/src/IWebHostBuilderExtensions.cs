/*
 * Makes the ASP.NET Core host use the Unity container behind a dependency factory as its service
 * provider.
 */
using Microsoft.AspNetCore.Hosting;
using Braroro.Elvovia.Libs.DependencyInjection;
using Braroro.Elvovia.Libs.DependencyInjection.Unity;
using Unity.Microsoft.DependencyInjection;

namespace Braroro.Elvovia.TC.Libs.Hosting.AspNetCore
{
    public static class IWebHostBuilderExtensions
    {
        public static IWebHostBuilder UseUnityServiceProvider(this IWebHostBuilder hostBuilder, IDependencyFactory dependencyFactory)
        {
            // Requires the factory's container to be a DependencyContainerWrapper; for any other
            // type the as cast returns null and reading Container throws.
            hostBuilder.UseUnityServiceProvider((dependencyFactory.Container as DependencyContainerWrapper).Container);
            return hostBuilder;
        }
    }
}
