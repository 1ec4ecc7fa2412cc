/*
 * Serves the LCS engine provider contract. The system-parameter lookup resolves a new
 * IGetSystemParameter query from the dependency resolver on each call, sets the parameter name and
 * runs the query. It returns the first row, or null when no row matches. The other members return
 * fixed empty lists, null or nothing, and do not use the resolver or the database.
 */
using Braroro.Elvovia.TC.Libs.DataLayer.LCSEngine;
using Braroro.Elvovia.Libs.DependencyInjection;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.LCSEngine
{
    internal class LCSEngineProvider : ILCSEngineProvider
    {
        /// <summary>
        /// Supplies a new query object for each lookup, so one call's ParamName never carries over
        /// to another call.
        /// </summary>
        private readonly IDependencyResolver dependencyResolver;

        public LCSEngineProvider(IDependencyResolver dependencyResolver)
        {
            this.dependencyResolver = dependencyResolver;
        }

        public IReadOnlyList<VariableMessageSign> SelectLCS()
        {
            return new List<VariableMessageSign>();
        }

        public IEnumerable<LCSDisplayableLimitSpeed> SelectDisplayableLimitSpeed()
        {
            return new List<LCSDisplayableLimitSpeed>();
        }

        public IEnumerable<LCSCorridorPanel> SelectCorridorPanels()
        {
            return new List<LCSCorridorPanel>();
        }

        public IReadOnlyList<ModulePanel> SelectModulePanels()
        {
            return new List<ModulePanel>();
        }

        public SetScenarioResultDto SetScenario(int? scenarioId, IEnumerable<int> panelList, IEnumerable<ModulePanelList> modulePanelList)
        {
            return null;
        }

        public void DeleteScenario(long scenarioId)
        {
            return;
        }

        public IEnumerable<LCSDisplayableLimitSpeed> SelectDisplayableLimitSpeedByModule()
        {
            return new List<LCSDisplayableLimitSpeed>();
        }

        public void RefreshScenario(long scenarioId, DateTime stopTime)
        {
            return;
        }

        /// <summary>
        /// If two rows share the same name, the one returned is whichever SQL Server yields first.
        /// For an unknown name, the result is null.
        /// </summary>
        public LCSSystemParameter LCSGetSystemParameter(string systemParam)
        {
            var query = dependencyResolver.Resolve<IGetSystemParameter>();
            // ParamName must be set before Execute, because the query adds it as a parameter only
            // while it builds its SQL text.
            query.ParamName = systemParam;
            return query.Execute().FirstOrDefault();
        }

        public bool? CheckQueueScenario(long scenarioId)
        {
            return null;
        }

        public IReadOnlyList<ModulePanel> SelectModulesByPanelForNonExitLanes(int panelId)
        {
            return new List<ModulePanel>();
        }

        public IReadOnlyList<TunnelCombos> SelectTunnelCombos()
        {
            return new List<TunnelCombos>();
        }

        public IReadOnlyList<TunnelScenarios> SelectTunnelScenarios()
        {
            return new List<TunnelScenarios>();
        }

        public void ActivateScenario(long scenarioId, bool enabled)
        {
            return;
        }
    }
}
