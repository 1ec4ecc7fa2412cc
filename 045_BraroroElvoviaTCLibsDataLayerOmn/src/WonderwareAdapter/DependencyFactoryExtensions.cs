/*
 * Registers the Wonderware adapter's tunnel alarm query, provider and DataRow mapping with the
 * dependency factory, then returns that same factory so registrations can be chained.
 */
using Braroro.Elvovia.Libs.DependencyInjection;
using Braroro.Elvovia.TC.Libs.DataLayer.WonderwareAdapter;
using Braroro.Elvovia.TC.Libs.Abstractions.Mapping;


namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.WonderwareAdapter
{
    public static class DependencyFactoryExtensions
    {
        public static IDependencyFactory UseDataLayerWonderwareAdapter(this IDependencyFactory dependencyFactory)
        {
            dependencyFactory.RegisterType<ITunnelAlarmSelect, TunnelAlarmSelect>();
            dependencyFactory.RegisterType<IWonderwareAdapterProvider, WonderwareAdapterProvider>(typeof(WonderwareAdapterProvider).FullName);
            // The provider and the mapping are both registered under their full type names, but
            // only the mapping is a singleton.
            dependencyFactory.RegisterTypeAsSingleton<IMapperConfig, WonderwareAdapterMapping>(typeof(WonderwareAdapterMapping).FullName);
            return dependencyFactory;
        }
    }
}
