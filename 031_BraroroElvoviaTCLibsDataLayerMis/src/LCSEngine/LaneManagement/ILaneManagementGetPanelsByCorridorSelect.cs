/*
 * Query contract typed to Object results, with a settable StreetId for the corridor panel lookup.
 */
using System;
using Braroro.Elvovia.TC.Libs.DataAccess;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Mistic.LCSEngine.LaneManagement
{
    public interface ILaneManagementGetPanelsByCorridorSelect : IQuery<Object>
    {
        #region Public methods
        int StreetId { get; set; }

        #endregion
    }
}
