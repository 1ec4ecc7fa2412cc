/*
 * Query contract for ModulePanelList results that adds a settable CorridorId to IQuery.
 */
using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataLayer.LCSEngine;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Mistic.LCSEngine
{
    public interface ICurrentScenarioModulePanelsSelect : IQuery<ModulePanelList>
    {
        #region Public methods
        int CorridorId { get; set; }
        #endregion
    }
}
