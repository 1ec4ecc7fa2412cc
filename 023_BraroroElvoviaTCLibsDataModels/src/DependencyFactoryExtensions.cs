/*
 * Registers one IProtocolSerializer implementation as a singleton and returns the same factory so
 * calls can be chained.
 */
using Braroro.Elvovia.Libs.DependencyInjection;

namespace Braroro.Elvovia.TC.Libs.DataModels
{
    public static class DependencyFactoryExtensions
    {
        public static IDependencyFactory UseProtocolSerializer(this IDependencyFactory dependencyFactory)
        {
            dependencyFactory.RegisterTypeAsSingleton<IProtocolSerializer, ProtocolSerializer>();
            return dependencyFactory;
        }

        /// <summary>
        /// Alternative to UseProtocolSerializer that registers ProtocolSerializerBase instead.
        /// Which registration wins if both are called depends on the factory.
        /// </summary>
        public static IDependencyFactory UseProtocolSerializerBase(this IDependencyFactory dependencyFactory)
        {
            dependencyFactory.RegisterTypeAsSingleton<IProtocolSerializer, ProtocolSerializerBase>();
            return dependencyFactory;
        }
    }
}
