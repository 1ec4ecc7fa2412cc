/*
 * Registers the Omnia UTC interface data layer. The mapping configuration is a singleton and the
 * provider is keyed by its full type name. It also adds the plan and signal group info queries,
 * the plan update command, and the update plan query, which the provider resolves itself on each
 * call. It returns the factory for chaining.
 */
namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.UTCInterface
{
    using Braroro.Elvovia.Libs.DependencyInjection;
    using Braroro.Elvovia.TC.Libs.DataAccess;
    using Braroro.Elvovia.TC.Libs.DataModels.UTCInterface;
    using Braroro.Elvovia.TC.Libs.DataLayer.UTCInterface;
    using Braroro.Elvovia.TC.Libs.Abstractions.Mapping;

    internal static class DependencyFactoryExtensions
    {
        internal static IDependencyFactory UseDataLayerUTCInterface(this IDependencyFactory dependencyFactory)
        {
            dependencyFactory.RegisterTypeAsSingleton<IMapperConfig, UTCInterfaceMappings>(typeof(UTCInterfaceMappings).FullName);
            dependencyFactory.RegisterType<IUTCInterfaceProvider, UTCInterfaceProvider>(typeof(UTCInterfaceProvider).FullName);
            dependencyFactory.RegisterType<IQuery<PlanInfo>, SelectPlanInfos>();
            dependencyFactory.RegisterType<IQuery<SignalGroupInfo>, SelectSignalGroupInfos>();
            dependencyFactory.RegisterType<ICommand<UpdatePlanDto>, UpdatePlanCmd>();
            dependencyFactory.RegisterType<ISelectUpdatePlan, SelectUpdatePlan>();
            return dependencyFactory;
        }
    }
}
