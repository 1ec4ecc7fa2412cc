/*
 * Registers the KPI data layer types on a dependency factory and returns the factory so calls can
 * be chained. The mapping configuration is a named singleton, and the provider is registered under
 * its full type name. The six query and command types behind IKpiProvider are registered without a
 * name.
 */
using Braroro.Elvovia.Libs.DependencyInjection;
using Braroro.Elvovia.TC.Libs.Abstractions.Mapping;
using Braroro.Elvovia.TC.Libs.DataLayer.Kpi;
using Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Users;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Kpi {
    static class DependencyFactoryExtensions {

        internal static IDependencyFactory UseDataLayerKpi(this IDependencyFactory dependencyFactory) {

            dependencyFactory
                .RegisterTypeAsSingleton<IMapperConfig, KpiMappings>(typeof(KpiMappings).FullName);

            // KpiProvider also needs an IMapperResolver, which is not registered here.
            dependencyFactory.RegisterType<IKpiProvider, KpiProvider>(typeof(KpiProvider).FullName);
            dependencyFactory.RegisterType<IKpiSelect, KpiSelect>();
            dependencyFactory.RegisterType<IKpiTypeSelect, KpiTypeSelect>();
            dependencyFactory.RegisterType<ISimulationGroupInsert, SimulationGroupInsert>();
            dependencyFactory.RegisterType<ISimulationInsert, SimulationInsert>();
            dependencyFactory.RegisterType<IUpdateSimulationStatus, UpdateSimulationStatus>();
            dependencyFactory.RegisterType<IKpiMeasurementInsert, KpiMeasurementInsert>();

            return dependencyFactory;
        }
    }
}
