/*
 * Registers the Diversion data-layer types in a dependency factory and returns the same factory so
 * calls can be chained. The mapping config and the provider are singletons under a name key. The
 * two queries and the update command are registered with neither a name nor the singleton flag.
 */
using Braroro.Elvovia.Libs.DependencyInjection;
using Braroro.Elvovia.TC.Libs.Abstractions.Mapping;
using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataLayer.Diversion;
using Braroro.Elvovia.TC.Libs.DataLayer.Mistic.Diversion.Dto;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Mistic.Diversion
{
    internal static class DependencyFactoryExtensions
	{
		internal static IDependencyFactory UseDataLayerDiversion(this IDependencyFactory dependencyFactory)
		{
			dependencyFactory.RegisterTypeAsSingleton<IMapperConfig, DiversionMappings>(typeof(DiversionMappings).FullName);
			dependencyFactory.RegisterTypeAsSingleton<IDiversionProvider, DiversionProvider>("Mistic");

            dependencyFactory.RegisterType<IQuery<DiversionDto>, DiversionActiveSelect>();
            dependencyFactory.RegisterType<IQuery<DiversionPathArcDto>, DiversionPathArcSelect>();
            dependencyFactory.RegisterType<IUpdateCommand<DiversionDto>, DiversionSetActiveUpdate>();

			return dependencyFactory;
		}
	}
}
