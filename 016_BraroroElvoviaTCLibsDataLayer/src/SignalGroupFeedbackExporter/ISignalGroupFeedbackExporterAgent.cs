using System.Collections.Generic;
using System.Linq;

namespace Braroro.Elvovia.TC.Libs.DataLayer.SignalGroupFeedbackExporter
{
    /// <summary>
    /// Agent contract for the signal group feedback exporter.
    /// </summary>
    public interface ISignalGroupFeedbackExporterAgent
    {
        /// <summary>
        /// Maps a numeric controller id to the controller's GUID record.
        /// </summary>
        ControllerGuidDto SelectControllerGuid(long controllerId);

        IEnumerable<SignalGoupColorNameDto> SelectSignalGroupColors();

        /// <summary>
        /// The signal group progress ids of each controller, keyed by controller GUID.
        /// </summary>
        ILookup<string, int> SelectControllerSignalGroups();
    }
}
