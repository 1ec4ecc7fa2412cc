/*
 * One configuration source; EventPathAgent concatenates each method's rows with those of the other
 * providers.
 */
using System.Collections.Generic;

namespace Braroro.Elvovia.TC.Libs.DataLayer.EventPathSolver
{
    public interface IEventPathProvider
    {
        IReadOnlyList<EventConfigurationEntryDataModel> SelectEvtConfig();

        IReadOnlyList<EventPathConfigurationEntryDataModel> SelectEvtPathConfig();
    }
}
