/*
 * Plain pairing of a controller guid string with a progress id.
 */
namespace Braroro.Elvovia.TC.Libs.DataLayer.SignalGroupFeedbackExporter
{
    public class ControllerSignalGroup
    {
        public string ControllerGuid { get; set; }
        public int ProgressId { get; set; }
    }
}
