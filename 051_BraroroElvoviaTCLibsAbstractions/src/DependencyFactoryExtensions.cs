/*
 * Extension methods that register this library's services on a dependency factory and return the
 * same factory so calls can be chained.
 */
using Braroro.Elvovia.Libs.DependencyInjection;
using System.Linq;
using Braroro.Elvovia.TC.Libs.Abstractions.Logging;
using Braroro.Elvovia.TC.Libs.Abstractions.Mapping;
using Braroro.Elvovia.TC.Libs.Abstractions.ServiceHosting;
using Braroro.Elvovia.TC.Libs.Abstractions.Util;

namespace Braroro.Elvovia.TC.Libs.Abstractions
{
    public static class DependencyFactoryExtensions
    {
        /// <summary>
        /// Register Abstractions types dependencies: mapper resolver, timer factory and crypter
        /// </summary>
        /// <param name="dependencyFactory"></param>
        public static IDependencyFactory UseAbstractions(this IDependencyFactory dependencyFactory)
        {
            // Registers the mapper resolver, timer factory and crypter as singletons, so each
            // interface shares one instance across resolves.
            dependencyFactory.RegisterTypeAsSingleton<IMapperResolver, MapperResolver>();
            dependencyFactory.RegisterTypeAsSingleton<ITimerFactory, TimerFactory>();
            dependencyFactory.RegisterTypeAsSingleton<ICrypter, Crypter>();
            
            // The mapper setup runs inside the initialize action, registered with priority
            // int.MaxValue. The IMapperInnerResolver check and the IMapperConfig lookup therefore
            // see the registrations present when the action is invoked, not those present at this
            // call. Without an inner resolver, no mappings are registered.
            dependencyFactory.AddInitializeAction(() =>
            {
                if(dependencyFactory.IsRegistered<IMapperInnerResolver>())
                {
                    var mapperResolver = dependencyFactory.Resolve<IMapperResolver>();
                    var mapperConfigurations = dependencyFactory.ResolveAll<IMapperConfig>().ToArray();
                    mapperResolver.RegisterMappings(mapperConfigurations);
                }
            }, int.MaxValue);

            return dependencyFactory;
        }

        /// <summary>
        /// Register the web host service
        /// </summary>
        /// <param name="dependencyFactory"></param>
        public static IDependencyFactory UseWebHosting(this IDependencyFactory dependencyFactory)
        {
            dependencyFactory.RegisterService<Hosting.WebHostService>();
            return dependencyFactory;
        }
    }
}
