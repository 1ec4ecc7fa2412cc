/*
 * Declares starting a timer, pushing labelled points and building a report with a millisecond
 * threshold.
 */
namespace Braroro.Italia.TC.Libs.OmniaTcp
{
    public interface IChronometer
    {
        void Start(); 
        void Push(string label);
        string ReportString(int iIfLongerThan_ms);
    }
}
