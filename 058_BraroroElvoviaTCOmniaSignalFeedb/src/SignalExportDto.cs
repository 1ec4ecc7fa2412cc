/*
 * One signal group entry: 1-based message position and color name.
 */
namespace Braroro.Elvovia.TC.Omnia.SignalFeedbackExporter
{
    public class SignalExportDto
    {
        public long progressID { get; set; }

        public string color { get; set; }
    }
}
