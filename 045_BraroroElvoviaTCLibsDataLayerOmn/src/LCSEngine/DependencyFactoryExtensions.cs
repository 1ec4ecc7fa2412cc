/*
 * Registers LCSGetSystemParameter as the IGetSystemParameter implementation, so LCSEngineProvider
 * can resolve that query when it looks up a system parameter.
 */
using Braroro.Elvovia.Libs.DependencyInjection;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.LCSEngine
{
    public static class DependencyFactoryExtensions
    {
        public static IDependencyFactory UseDataLayerLCSEngine(this IDependencyFactory dependencyFactory)
        {
            dependencyFactory.RegisterType<IGetSystemParameter, LCSGetSystemParameter>();
            return dependencyFactory;
        }
    }
}
