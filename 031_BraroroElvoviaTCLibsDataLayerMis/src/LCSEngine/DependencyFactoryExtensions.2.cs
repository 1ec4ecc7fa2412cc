/*
 * Registers the Mistic-backed LCS engine and lane management data layer with the dependency
 * factory. It adds the mapping configuration as a named singleton, then the agent and the
 * provider, the reads and the scenario commands, and finally the lane management selects. Callers
 * resolve interfaces, not classes, so the internal scenario commands are reached from outside this
 * assembly only through ICommand of their dto type.
 */
using Braroro.Elvovia.Libs.DependencyInjection;
using Braroro.Elvovia.TC.Libs.Abstractions.Mapping;
using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataLayer.LCSEngine;
using Braroro.Elvovia.TC.Libs.DataLayer.Mistic.LCSEngine.LaneManagement;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Mistic.LCSEngine
{
    public static class DependencyFactoryExtensions
    {
        /// <summary>
        /// Registers Mistic Database-dependent data Layer implementation.
        /// </summary>
        /// <param name="dependencyFactory"></param>
        /// <returns>Itself for a chaining purposes.</returns>
        public static IDependencyFactory UseDataLayerLCSEngine(this IDependencyFactory dependencyFactory)
        {
            // The mapping configuration is a singleton named with its full type name, which gives
            // it a distinct key among IMapperConfig registrations.
            dependencyFactory.RegisterTypeAsSingleton<IMapperConfig, LCSEngineMappings>(typeof(LCSEngineMappings).FullName);
            dependencyFactory.RegisterType<ILCSEngineAgent, LCSEngineAgent>();
            // The provider is registered under the name "Mistic" rather than as the default, and
            // the lane management provider below uses the same name.
            dependencyFactory.RegisterType<ILCSEngineProvider, LCSEngineProvider>("Mistic");
            // Plain reads are keyed by their result type through IQuery; queries that need input,
            // such as CheckQueueScenario with its ScenarioId, get their own interface further
            // down.
            dependencyFactory.RegisterType<IQuery<VariableMessageSign>, LCSSelect>();
            dependencyFactory.RegisterType<IQuery<LCSCorridorPanel>, LCSCorridorPanelsSelect>();
            dependencyFactory.RegisterType<IQuery<LCSDisplayableLimitSpeed>, LCSDisplayableLimitSpeedSelect>();
            dependencyFactory.RegisterType<IQuery<ModulePanel>, ModulePanelsSelect>();
            dependencyFactory.RegisterType<ISetScenarioCommand, SetScenarioCommand>();
            // Scenario commands are keyed by dto type, so each dto class maps to exactly one
            // command here.
            dependencyFactory.RegisterType<ICommand<DeleteScenarioCommandDto>, DeleteScenarioCommand>();
            dependencyFactory.RegisterType<ICommand<ActivateScenarioCommandDto>, ActivateScenarioCommand>();
            dependencyFactory.RegisterType<ICommand<RefreshScenarioCommandDto>, RefreshScenarioCommand>();
            // This reader also yields LCSDisplayableLimitSpeed, but its own interface keeps it
            // apart from the IQuery registration for that type above.
            dependencyFactory.RegisterType<ILCSDisplayableLimitSpeedSelectByModule, LCSDisplayableLimitSpeedSelectByModule>();
            dependencyFactory.RegisterType<ICheckQueueScenario, CheckQueueScenario>();
            dependencyFactory.RegisterType<IModulesByPanelForNonExitLanesSelect, ModulesByPanelForNonExitLanesSelect>();
            dependencyFactory.RegisterType<IQuery<TunnelScenarios>, TunnelScenariosSelect>();
            dependencyFactory.RegisterType<IQuery<TunnelCombos>, TunnelCombosSelect>();
            dependencyFactory.RegisterType<IGetSystemParameter, LCSGetSystemParameter>();

            // Lane management
            dependencyFactory.RegisterType<ILaneManagementProvider, LaneManagementProvider>("Mistic");
            // Each lane management select has its own interface, so none of them share a key.
            dependencyFactory.RegisterType<ILaneManagementConfigurationSelect, LaneManagementConfigurationSelect>();
            dependencyFactory.RegisterType<ILaneManagementCombinationsSelect, LaneManagementCombinationSelect>();
            dependencyFactory.RegisterType<ILaneManagementSequenceSelect, LaneManagementSequenceSelect>();
            dependencyFactory.RegisterType<ILaneManagementCurrentLCSDataSelect, LaneManagementCurrentLCSDataSelect>();
            dependencyFactory.RegisterType<ILaneManagementGetPanelsByCorridorSelect, LaneManagementGetPanelsByCorridorSelect>();
            dependencyFactory.RegisterType<ILaneManagementModulesTagSelect, LaneManagementModulesTagSelect>();
            dependencyFactory.RegisterType<ILaneManagementScenarioPanelSelect, LaneManagementScenarioPanelSelect>();
            dependencyFactory.RegisterType<ILaneManagementDeleteScenario, LaneManagementDeleteScenario>();
            dependencyFactory.RegisterType<ILaneManagementConvDivSelect, LaneManagementConvDivSelect>();
            dependencyFactory.RegisterType<ILaneManagementEvtArcsSelect, LaneManagementEvtArcsSelect>();
            dependencyFactory.RegisterType<ILaneManagementArcsBetweenPanelsSelect, LaneManagementArcsBetweenPanelsSelect>();

            return dependencyFactory;
        }
    }
}
