using System.Collections.Generic;

namespace Braroro.Elvovia.TC.Libs.DataLayer.SignalGroupFeedbackExporter
{
    /// <summary>
    /// Provider contract for the signal group feedback exporter.
    /// </summary>
    public interface ISignalGroupFeedbackExporterProvider
    {
        /// <summary>
        /// Resolves a numeric controller id to its GUID record.
        /// </summary>
        ControllerGuidDto SelectControllerGuid(long controllerId);

        IEnumerable<SignalGoupColorNameDto> SelectSignalGroupColors();

        /// <summary>
        /// One row per controller signal group (controller GUID, progress id).
        /// </summary>
        IEnumerable<ControllerSignalGroup> SelectControllerSignalGroups();
    }
}
