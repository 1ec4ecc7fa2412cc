/*
 * Export payload for one controller: its GUID, a UTC timestamp string and the emitted signals.
 */
namespace Braroro.Elvovia.TC.Omnia.SignalFeedbackExporter
{
    using System.Collections.Generic;

    public class SignalGroupFeedbackExportDto
    {
        public string GUID { get; set; }

        public string timestamp { get; set; }

        public IEnumerable<SignalExportDto> signals { get; set; }
    }
}
