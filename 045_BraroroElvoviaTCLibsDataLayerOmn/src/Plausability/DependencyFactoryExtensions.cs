/*
 * Wires the Omnia plausability data layer into a dependency factory: the mapping configuration as
 * a singleton keyed by its full type name, each command and query against its contract, and the
 * provider under the name "Omnia". It returns the same factory so registrations can be chained.
 */
using Braroro.Elvovia.Libs.DependencyInjection;
using Braroro.Elvovia.TC.Libs.Abstractions.Mapping;
using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataLayer.Plausability;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Plausability
{
    internal static class DependencyFactoryExtensions
    {
        internal static IDependencyFactory UseDataLayerPlausability(this IDependencyFactory dependencyFactory)
        {
            dependencyFactory.RegisterTypeAsSingleton<IMapperConfig, PlausabilityMappings>(typeof(PlausabilityMappings).FullName);
            dependencyFactory.RegisterType<IUpdateCommand<PlausabilityDataDto>, SetPlausability>();
            dependencyFactory.RegisterType<IDeleteCommand<PlausabilityDataDto>, ClosePlausability>();
            dependencyFactory.RegisterType<IQuery<PlausabilityDataDto>, GetOpenPlausability>();
            dependencyFactory.RegisterType<IUpdateCommand<PlausabilityCheckStatusDto>, SavePlausabilityStatus>();
            // This binds the plain IUpdateCommand<string> contract, so a string payload resolved
            // from this factory gets this command.
            dependencyFactory.RegisterType<IUpdateCommand<string>, SetPlausabilityGapAndConsecutiveZeros>();
            dependencyFactory.RegisterType<IPlausabilityProvider, PlausabilityProvider>(nameof(Omnia));

            return dependencyFactory;
        }
    }
}
