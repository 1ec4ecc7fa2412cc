/*
 * Declares LCS panel, speed-limit, module and tunnel reads plus scenario commands; unlike
 * ILCSEngineAgent it returns flat LCSDisplayableLimitSpeed and ModulePanel sequences rather than
 * dictionaries and lookups.
 */
using System.Collections.Generic;

namespace Braroro.Elvovia.TC.Libs.DataLayer.LCSEngine
{
    public interface ILCSEngineProvider
    {
        IReadOnlyList<VariableMessageSign> SelectLCS();
        IEnumerable<LCSDisplayableLimitSpeed> SelectDisplayableLimitSpeed();
        IEnumerable<LCSCorridorPanel> SelectCorridorPanels();
        IReadOnlyList<ModulePanel> SelectModulePanels();

        SetScenarioResultDto SetScenario(int? scenarioId, IEnumerable<int> panelList, IEnumerable<ModulePanelList> modulePanelList);

        void DeleteScenario(long scenarioId);

        IEnumerable<LCSDisplayableLimitSpeed> SelectDisplayableLimitSpeedByModule();
        void RefreshScenario(long scenarioId, System.DateTime stopTime);

        void ActivateScenario(long scenarioId, bool enabled);

        LCSSystemParameter LCSGetSystemParameter(string systemParam);

        /// <summary>
        /// The result is nullable, so callers get a third state besides true and false;
        /// ILCSEngineAgent's version returns a plain bool.
        /// </summary>
        bool? CheckQueueScenario(long scenarioId);

        IReadOnlyList<ModulePanel> SelectModulesByPanelForNonExitLanes(int panelId);

        IReadOnlyList<TunnelCombos> SelectTunnelCombos();

        IReadOnlyList<TunnelScenarios> SelectTunnelScenarios();
    }
}
