/*
 * Contract built on the non-generic IQuery that carries a settable ScenarioId.
 */
using Braroro.Elvovia.TC.Libs.DataAccess;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Mistic.LCSEngine.LaneManagement
{
    public interface ILaneManagementDeleteScenario : IQuery
    {
        #region Public methods
        int ScenarioId { get; set; }
        #endregion
    }
}
