/*
 * Registers the Redis-backed storage with the dependency factory: the Redis configuration, plus
 * single shared instances of the storage and its database link. It returns the same factory so
 * calls can be chained.
 */
using Braroro.Elvovia.Libs.DependencyInjection;
using Braroro.Elvovia.TC.Libs.Abstractions.Config;

namespace Braroro.Elvovia.TC.Libs.MemoryStorage.StackExchange
{
    public static class DependencyFactoryExtensions
    {
        public static IDependencyFactory UseStackExchange(this IDependencyFactory dependencyFactory)
        {
            dependencyFactory.RegisterConfig<Config.IRedisConfig, Config.RedisConfig>();
            dependencyFactory.RegisterTypeAsSingleton<ISharedStorage, RedisSharedStorage>();
            dependencyFactory.RegisterTypeAsSingleton<IRedisDatabaseLink, RedisDatabaseLink>();
            return dependencyFactory;
        }
    }
}
