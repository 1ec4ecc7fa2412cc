/*
 * Wires the memory storage library into the dependency container: the process cache, the database
 * and the generic provider are registered as singletons, and the hash, set and list caches are
 * registered with RegisterType. The same factory is returned so registrations can be chained.
 */
using Braroro.Elvovia.Libs.DependencyInjection;
using Braroro.Elvovia.TC.Libs.MemoryStorage.Cache;

namespace Braroro.Elvovia.TC.Libs.MemoryStorage
{
    public static class DependencyFactoryExtensions
    {
        public static IDependencyFactory UseMemoryStorage(this IDependencyFactory dependencyFactory)
        {
            dependencyFactory.RegisterTypeAsSingleton<IProcessStorage, MemoryCacheProvider>();
            dependencyFactory.RegisterTypeAsSingleton<IMemoryStorageDatabase, MemoryStorageDatabase>();
            dependencyFactory.RegisterTypeAsSingleton<IMemoryStorageGenericProvider, MemoryStorageGenericProvider>();

            dependencyFactory.RegisterType<IHashCache, HashCache>();
            dependencyFactory.RegisterType<ISetCache, SetCache>();
            dependencyFactory.RegisterType<IListCache, ListCache>();

            return dependencyFactory;
        }
    }
}
