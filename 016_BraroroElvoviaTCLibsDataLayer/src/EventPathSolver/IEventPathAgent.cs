/*
 * Read-only access to event and event-path configuration, merged across providers by
 * EventPathAgent.
 */
using System.Collections.Generic;

namespace Braroro.Elvovia.TC.Libs.DataLayer.EventPathSolver
{
    public interface IEventPathAgent
    {
        IReadOnlyList<EventConfigurationEntryDataModel> SelectEvtConfig();

        IReadOnlyList<EventPathConfigurationEntryDataModel> SelectEvtPathConfig();
    }
}
