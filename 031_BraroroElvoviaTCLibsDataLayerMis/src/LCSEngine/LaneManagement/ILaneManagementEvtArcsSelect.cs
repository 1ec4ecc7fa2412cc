/*
 * Query contract for LM_EvtArcs_Dto rows, carrying a settable string EventCode.
 */
using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataLayer.LCSEngine.LaneManagement;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Mistic.LCSEngine.LaneManagement
{
    public interface ILaneManagementEvtArcsSelect : IQuery<LM_EvtArcs_Dto> {
        #region Public methods
        string EventCode { get; set; }
        #endregion
    }
}
