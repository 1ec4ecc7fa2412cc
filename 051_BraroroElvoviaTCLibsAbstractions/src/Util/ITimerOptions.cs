/*
 * Getter-only timer settings; two of them take their values from the TimeUnit and
 * TimerCallbackReentranceBehavior enums, and Tag accepts any object.
 */
namespace Braroro.Elvovia.TC.Libs.Abstractions.Util
{
    public interface ITimerOptions
    {
        string Name { get; }
        bool RunOnStart { get; }
        int Interval { get; }
        bool DelayFromMidnight { get; }
        int Offset { get; }
        TimerCallbackReentranceBehavior ReentranceBehavior { get; }
        long Delay { get; }
        long StopAtCallback { get; }
        bool DisposeAtStop { get; }
        object Tag { get; }
        TimeUnit Unit { get; }
    }
}
