/*
 * Lane-management variant of the arcs-between-panels query, adding settable FirsPanelId and
 * LastPanelId to IQuery.
 */
using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataLayer.LCSEngine.LaneManagement;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Mistic.LCSEngine.LaneManagement
{
    public interface ILaneManagementArcsBetweenPanelsSelect : IQuery<LM_ArcsBetweenPanelsDto>
    {
        #region Public methods
        int FirsPanelId { get; set; }
        int LastPanelId { get; set; }

        #endregion
    }
}
