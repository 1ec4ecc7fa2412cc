using System.Collections.Generic;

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
    }
}
