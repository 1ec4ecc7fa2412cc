/*
 * Declares the same lane management members as ILaneManagementAgent, in slightly different order,
 * for an implementation to supply.
 */
using System.Collections.Generic;
using System.Data;
using Braroro.Elvovia.TC.Libs.DataLayer.LCSEngine.LaneManagement;
using Braroro.Elvovia.TC.Libs.DataModels.LaneManagement;

namespace Braroro.Elvovia.TC.Libs.DataLayer.LCSEngine
{
    public interface ILaneManagementProvider
    {
        string GetConfiguration(int streetId);

        string GetCombinations(int streetId);

        DataTable GetCurrentLCSData(int streetId);

        int[] GetPanelsByCorridor(int streetId);

        List<LM_ModuleTag> GetModulesTagByStreet(int streetId);

        string GetSequences();

        List<LM_ScenarioPanel> GetScenarioPanel(int streetId);

        List<LM_MODULE_DIVCONV> GetModuleConvDiv(int? moduleId);

        List<LM_ArcsBetweenPanelsDto> GetArcsBetweenPanels(int firsPanel, int lastPanel);

        List<LM_EvtArcs_Dto> GetEventArcs(string eventCode);

        /// <summary>
        /// Unlike the agent's version, offset and limit have no defaults here, so every caller must
        /// pass both, even if only as null.
        /// </summary>
        List<int> GetCorridors(int? offset, int? limit);

        bool DeleteScenario(int scenarioId);
    }
}
