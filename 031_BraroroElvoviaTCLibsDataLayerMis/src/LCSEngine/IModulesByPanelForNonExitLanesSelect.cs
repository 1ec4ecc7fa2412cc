/*
 * Extends IQuery<ModulePanel> with one settable input, the integer PanelId.
 */
using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataLayer.LCSEngine;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Mistic.LCSEngine
{
    public interface IModulesByPanelForNonExitLanesSelect : IQuery<ModulePanel>
    {
        int PanelId { get; set; }
    }
}
