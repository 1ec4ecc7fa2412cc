/*
 * Extends IQuery<SetScenarioResultDto> with three settable inputs: an optional scenario id, a
 * sequence of panel ids and a sequence of ModulePanelList entries.
 */
using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataLayer.LCSEngine;
using System.Collections.Generic;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Mistic.LCSEngine
{
    public interface ISetScenarioCommand : IQuery<SetScenarioResultDto>
    {
        int? ScenarioId { get; set; }
        IEnumerable<int> PanelList { get; set; }
        IEnumerable<ModulePanelList> ModulePanelList { get; set; }
    }
}
