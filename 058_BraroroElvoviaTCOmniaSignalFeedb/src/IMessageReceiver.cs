/*
 * Maps a parsed feedback message to the export payload sent onward.
 */
namespace Braroro.Elvovia.TC.Omnia.SignalFeedbackExporter
{
    public interface IMessageReceiver
    {
        SignalGroupFeedbackExportDto Receive(SignalGroupFeedbackMsg msg);
    }
}
