/*
 * Declares lane management reads, mostly keyed by a street id, that return raw strings, a
 * DataTable or typed lists, plus a scenario deletion whose outcome is a bool;
 * ILaneManagementProvider declares the same members.
 */
using Braroro.Elvovia.TC.Libs.DataLayer.LCSEngine.LaneManagement;
using System.Collections.Generic;
using System.Data;
using Braroro.Elvovia.TC.Libs.DataModels.LaneManagement;

namespace Braroro.Elvovia.TC.Libs.DataLayer.LCSEngine
{
    public interface ILaneManagementAgent
    {
        string GetCombinations(int streetId);

        string GetConfiguration(int streetId);

        DataTable GetCurrentLCSData(int streetId);

        int[] GetPanelsByCorridor(int streetId);

        List<LM_ModuleTag> GetModulesTagByStreet(int streetId);

        string GetSequences();

        List<LM_ScenarioPanel> GetScenarioPanel(int streetId);

        List<LM_MODULE_DIVCONV> GetModuleConvDiv(int? moduleId);

        List<LM_ArcsBetweenPanelsDto> GetArcsBetweenPanels(int firsPanel, int lastPanel);

        List<LM_EvtArcs_Dto> GetEventArcs(string eventCode);

        /// <summary>
        /// Both paging arguments default to null, so callers may omit them; the provider's matching
        /// method has no defaults.
        /// </summary>
        List<int> GetCorridors(int? offset = null, int? limit = null);

        bool DeleteScenario(int scenarioId);
    }
}
