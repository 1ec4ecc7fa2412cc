/*
 * Declares the LCS engine operations callers use: reading panels, per-panel and per-module speed
 * limits, corridor panels, modules and tunnel data, and setting, refreshing, activating,
 * queue-checking and deleting scenarios.
 */
using System.Collections.Generic;

namespace Braroro.Elvovia.TC.Libs.DataLayer.LCSEngine
{
    public interface ILCSEngineAgent
    {
        IReadOnlyList<VariableMessageSign> SelectLCS();
        IReadOnlyDictionary<System.Guid, int?> SelectMaxDisplayableLimitSpeedByPanel();
        IReadOnlyDictionary<System.Guid, int?> SelectCloseLimitSpeedByPanel();
        IEnumerable<LCSCorridorPanel> SelectCorridorPanels();
        /// <summary>
        /// The scenario id is an int? here, while DeleteScenario and RefreshScenario take a long.
        /// </summary>
        SetScenarioResultDto SetScenario(int? scenarioId, IEnumerable<int> panelList, IEnumerable<ModulePanelList> modulePanelList);
        void DeleteScenario(long scenarioId);
        /// <summary>
        /// An ILookup, so one key can map to several module ids.
        /// </summary>
        System.Linq.ILookup<long, long> SelectModuleIdsByPanelIds();
        IReadOnlyDictionary<long, int?> SelectMaxDisplayableLimitSpeedByModule();
        void RefreshScenario(long scenarioId, System.DateTime stopTime);
        void ActivateScenario(long scenarioExtId, bool enabled);
        LCSSystemParameter LCSGetSystemParameter(string systemParam);
        /// <summary>
        /// Returns a plain bool, while ILCSEngineProvider's CheckQueueScenario returns bool?.
        /// </summary>
        bool CheckQueueScenario(long scenarioId);
        IReadOnlyList<ModulePanel> SelectModulesByPanelForNonExitLanes(int panelId);
        IReadOnlyList<TunnelCombos> SelectTunnelCombos();
        IReadOnlyList<TunnelScenarios> SelectTunnelScenarios();
    }
}
