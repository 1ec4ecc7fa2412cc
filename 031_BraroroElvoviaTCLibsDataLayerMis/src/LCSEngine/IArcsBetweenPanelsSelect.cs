/*
 * Query contract for ArcsBetweenPanelsDto rows that adds settable StartPanelId and EndPanelId to
 * IQuery.
 */
using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataLayer.LCSEngine;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Mistic.LCSEngine
{
    public interface IArcsBetweenPanelsSelect : IQuery<ArcsBetweenPanelsDto>
    {
        #region Public methods
        int StartPanelId { get; set; }
        int EndPanelId { get; set; }
        #endregion
    }
}
