using Braroro.Elvovia.Libs.DependencyInjection;

namespace Braroro.Elvovia.TC.Libs.Abstractions.ServiceHosting
{
    public static class DependencyFactoryExtensions
    {
        /// <summary>
        /// Registers a service that the service program starts after initialization and stops at
        /// shutdown; each is named after its type so that several share IHostedService.
        /// </summary>
        public static void RegisterService<T>(this IDependencyFactory dependencyFactory)
            where T : class, IHostedService
        {
            dependencyFactory.RegisterTypeAsSingleton<IHostedService, T>(typeof(T).FullName);
        }
    }
}
