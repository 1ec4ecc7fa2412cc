/*
 * Lane-management queries by street, module, panel range, event code, or offset and limit, plus
 * scenario deletion; LaneManagementAgent answers each from the first provider that gives a
 * non-null result, except DeleteScenario, which is true if any provider deletes.
 */
using Braroro.Elvovia.TC.Libs.DataModels.LaneManagement;
using Braroro.Elvovia.TC.Libs.DataLayer.LCSEngine.LaneManagement;
using System.Collections.Generic;
using System.Data;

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

        bool DeleteScenario(int scenarioId);

        List<LM_MODULE_DIVCONV> GetModuleConvDiv(int? moduleId);

        List<LM_ArcsBetweenPanelsDto> GetArcsBetweenPanels(int firsPanel, int lastPanel);

        List<LM_EvtArcs_Dto> GetEventArcs(string eventCode);

        List<int> GetCorridors(int? offset, int? limit);
    }
}
