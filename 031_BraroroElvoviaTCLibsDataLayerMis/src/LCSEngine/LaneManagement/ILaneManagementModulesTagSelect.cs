/*
 * Query contract for LM_ModuleTag rows that adds a settable StreetId to IQuery.
 */
using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataModels.LaneManagement;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Mistic.LCSEngine.LaneManagement
{
    public interface ILaneManagementModulesTagSelect : IQuery<LM_ModuleTag>
    {
        #region Public methods
        int StreetId { get; set; }

        #endregion
    }
}
