/*
 * Serves the LCS engine reads and scenario writes of the Mistic database behind
 * ILCSEngineProvider. On every call it resolves the query or command registered for the result or
 * DTO type and runs it. Parameterless reads resolve the generic IQuery<T>. Reads with inputs, and
 * SetScenario, resolve a dedicated interface, set its properties and only then call Execute,
 * because the queries read those properties while building their call. Methods typed IReadOnlyList
 * materialize the rows before returning; those typed IEnumerable hand back Execute's sequence
 * unchanged.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Braroro.Elvovia.Libs.DependencyInjection;
using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataLayer.LCSEngine;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Mistic.LCSEngine
{
    /// <summary>
    /// LCS engine reads and scenario commands on the Mistic database; each call resolves its own
    /// query or command, so concurrent calls do not share query inputs.
    /// </summary>
    internal class LCSEngineProvider : ILCSEngineProvider
    {
        /// <summary>
        /// The only state held; it supplies a fresh query or command for every call.
        /// </summary>
        private readonly IDependencyResolver dependencyResolver;

        public LCSEngineProvider(IDependencyResolver dependencyResolver)
        {
            this.dependencyResolver = dependencyResolver ?? throw new ArgumentNullException(nameof(dependencyResolver));
        }

        /// <summary>
        /// ToList runs the query here, so the caller gets a fixed list.
        /// </summary>
        public IReadOnlyList<VariableMessageSign> SelectLCS()
        {
            return dependencyResolver.Resolve<IQuery<VariableMessageSign>>().Execute().ToList();
        }

        /// <summary>
        /// Returned as Execute gives it; any deferred work runs when the caller enumerates it.
        /// </summary>
        public IEnumerable<LCSDisplayableLimitSpeed> SelectDisplayableLimitSpeed()
        {
            return dependencyResolver.Resolve<IQuery<LCSDisplayableLimitSpeed>>().Execute();
        }

        public IEnumerable<LCSCorridorPanel> SelectCorridorPanels()
        {
            return dependencyResolver.Resolve<IQuery<LCSCorridorPanel>>().Execute();
        }

        public IReadOnlyList<ModulePanel> SelectModulePanels()
        {
            return dependencyResolver.Resolve<IQuery<ModulePanel>>().Execute().ToList();
        }

        /// <summary>
        /// A null scenarioId creates a new scenario; otherwise that scenario is changed. Null panel
        /// or module lists reach the procedure as empty lists, because SetScenarioCommand replaces
        /// them.
        /// </summary>
        public SetScenarioResultDto SetScenario(int? scenarioId, IEnumerable<int> panelList, IEnumerable<ModulePanelList> modulePanelList)
        {
            // The three properties must be set before Execute, which builds the procedure call
            // from them.
            var command = dependencyResolver.Resolve<ISetScenarioCommand>();
            command.ScenarioId = scenarioId;
            command.PanelList = panelList;
            command.ModulePanelList = modulePanelList;

            // Null when the procedure returns no row.
            return command.Execute().FirstOrDefault();
        }

        public void DeleteScenario(long scenarioId)
        {
            // The id is wrapped in a new DTO; the command registered for DeleteScenarioCommandDto
            // decides which procedure runs.
            dependencyResolver.Resolve<ICommand<DeleteScenarioCommandDto>>().Execute(new DeleteScenarioCommandDto { ScenarioId = scenarioId });
        }

        public IEnumerable<LCSDisplayableLimitSpeed> SelectDisplayableLimitSpeedByModule()
        {
            return dependencyResolver.Resolve<ILCSDisplayableLimitSpeedSelectByModule>().Execute();
        }

        public void RefreshScenario(long scenarioId, DateTime stopTime)
        {
            dependencyResolver.Resolve<ICommand<RefreshScenarioCommandDto>>().Execute(new RefreshScenarioCommandDto { ScenarioId = scenarioId, StopTime = stopTime });
        }

        public void ActivateScenario(long scenarioId, bool enabled)
        {
            // The scenario is found by the external id it was inserted with.
            dependencyResolver.Resolve<ICommand<ActivateScenarioCommandDto>>().Execute(new ActivateScenarioCommandDto { ScenarioInsertExtId = scenarioId, Enabled = enabled });
        }

        /// <summary>
        /// Returns the first row read for the name, or null when no parameter comes back.
        /// </summary>
        public LCSSystemParameter LCSGetSystemParameter(string systemParam)
        {
            var query = dependencyResolver.Resolve<IGetSystemParameter>();
            query.ParamName = systemParam;
            return query.Execute().FirstOrDefault();
        }

        /// <summary>
        /// The answer is the CanBeDeleted value of the first row returned for the scenario.
        /// </summary>
        public bool? CheckQueueScenario(long scenarioId)
        {
            var query = dependencyResolver.Resolve<ICheckQueueScenario>();
            query.ScenarioId = scenarioId;
            // No row means no answer.
            return query.Execute().FirstOrDefault()?.CanBeDeleted;
        }

        public IReadOnlyList<ModulePanel> SelectModulesByPanelForNonExitLanes(int panelId)
        {
            var query = dependencyResolver.Resolve<IModulesByPanelForNonExitLanesSelect>();
            query.PanelId = panelId;
            return query.Execute().ToList();
        }

        public IReadOnlyList<TunnelCombos> SelectTunnelCombos()
        {
            return dependencyResolver.Resolve<IQuery<TunnelCombos>>().Execute().ToList();
        }

        public IReadOnlyList<TunnelScenarios> SelectTunnelScenarios()
        {
            return dependencyResolver.Resolve<IQuery<TunnelScenarios>>().Execute().ToList();
        }
    }
}
