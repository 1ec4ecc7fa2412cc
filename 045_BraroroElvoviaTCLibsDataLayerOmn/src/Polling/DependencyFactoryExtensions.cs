/*
 * Registers the Omnia polling data layer: the polling mappings as a singleton under their class's
 * full name, the polling provider as a singleton named "Omnia", and the polling overview query for
 * PollingRequestDto. Being internal, it can only be called within this assembly.
 */
using Braroro.Elvovia.Libs.DependencyInjection;
using Braroro.Elvovia.TC.Libs.Abstractions.Mapping;
using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Polling.Dto;
using Braroro.Elvovia.TC.Libs.DataLayer.Polling;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Polling
{
    internal static class DependencyFactoryExtensions
    {
        internal static IDependencyFactory UseDataLayerPolling(this IDependencyFactory dependencyFactory)
        {
            dependencyFactory.RegisterTypeAsSingleton<IMapperConfig, PollingMappings>(typeof(PollingMappings).FullName);

            dependencyFactory.RegisterTypeAsSingleton<IPollingProvider, PollingProvider>("Omnia");
            dependencyFactory.RegisterType<IQuery<PollingRequestDto>, PollingOverviewSelect>();

            return dependencyFactory;
        }
    }
}
