/*
 * Registers the dynamic content mapping configuration and the Omnia provider as singletons, then
 * returns the same factory so that registrations can be chained.
 */
using Braroro.Elvovia.Libs.DependencyInjection;
using Braroro.Elvovia.TC.Libs.Abstractions.Mapping;
using Braroro.Elvovia.TC.Libs.DataLayer.DynamicContent;
using Braroro.Elvovia.TC.Libs.Mapping.AutoMapper;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.DynamicContent
{
    internal static class DependencyFactoryExtensions
    {
        internal static IDependencyFactory UseDataLayerDynamicContent(this IDependencyFactory dependencyFactory)
        {
            // The mapper config is keyed by its full type name so it can sit beside other
            // IMapperConfig registrations, and the provider is keyed as Omnia.
            dependencyFactory.RegisterTypeAsSingleton<IMapperConfig, DynamicContentMappings>(typeof(DynamicContentMappings).FullName);
            dependencyFactory.RegisterTypeAsSingleton<IDynamicContentProvider, DynamicContentProvider>("Omnia");

            return dependencyFactory;
        }
    }
}
