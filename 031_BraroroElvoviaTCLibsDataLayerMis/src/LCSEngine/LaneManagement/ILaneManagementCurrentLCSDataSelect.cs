/*
 * Non-generic query contract with a settable StreetId, for the current LCS data.
 */
using Braroro.Elvovia.TC.Libs.DataAccess;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Mistic.LCSEngine.LaneManagement
{
    public interface ILaneManagementCurrentLCSDataSelect : IQuery
    {
        #region Public methods
        int StreetId { get; set; }
        #endregion
    }
}
