/*
 * Query contract for LM_ScenarioPanel rows that adds a settable StreetId to IQuery.
 */
using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataModels.LaneManagement;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Mistic.LCSEngine.LaneManagement
{
    public interface ILaneManagementScenarioPanelSelect : IQuery<LM_ScenarioPanel>
    {
        #region Public methods
        int StreetId { get; set; }
        #endregion
    }
}
