/*
 * Registers this data layer's mappings, provider and queries with the dependency factory, but only
 * when the database use configuration lists StrategyManager; otherwise the factory is returned
 * unchanged. Returning the factory lets registration calls be chained.
 */
using System.Linq;
using Braroro.Elvovia.Libs.DependencyInjection;
using Braroro.Elvovia.TC.Libs.Abstractions.Mapping;
using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataLayer.ActionPoints;
using Braroro.Elvovia.TC.Libs.DataLayer.StrategyManager.ActionPoints;
using Braroro.Elvovia.TC.Libs.Mapping.AutoMapper;

namespace Braroro.Elvovia.TC.Libs.DataLayer.StrategyManager
{
    public static class DependencyFactoryExtensions
    {
        public static IDependencyFactory UseDataLayerStrategyManager(this IDependencyFactory dependencyFactory)
        {
            var config = dependencyFactory.Resolve<IDatabaseUseConfig>();
            // A null config, a null Use list or a list with no matching entry all yield false, so
            // registration is skipped.
            if (!(config?.Use?.Any(x => x == Constants.Database)).GetValueOrDefault())
            {
                return dependencyFactory;
            }

            // Mappers
            dependencyFactory.RegisterTypeAsSingleton<IMapperConfig, ActionPointMappings>(typeof(ActionPointMappings).FullName);

            // DataAccess services         
            dependencyFactory.RegisterType<IActionPointProvider, ActionPointProvider>(typeof(ActionPointProvider).FullName);

            // DataAccess queries
            dependencyFactory.RegisterType<IActionPointByActionSetSelect, ActionPointByActionSetSelect>();
            // The queries are registered without a name, unlike the mapping and the provider,
            // which are registered under their full type names.
            dependencyFactory.RegisterType<IActionPointByTypeSelect, ActionPointByTypeSelect>();
            dependencyFactory.RegisterType<IControllerPlansByActionPointSelect, ControllerPlansByActionPointSelect>();

            return dependencyFactory;
        }
    }
}
