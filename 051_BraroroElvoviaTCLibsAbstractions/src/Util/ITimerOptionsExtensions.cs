/*
 * Converts the timer options' Interval, Delay and Offset values into milliseconds, using the
 * conversion of the options' own Unit.
 */
namespace Braroro.Elvovia.TC.Libs.Abstractions.Util
{
    public static class ITimerOptionsExtensions
    {
        public static int GetInterval(this ITimerOptions options) => options.Unit.ToMiliseconds(options.Interval);
        public static int GetDelay(this ITimerOptions options) => options.Unit.ToMiliseconds(options.Delay);
        public static int GetOffSet(this ITimerOptions options) => options.Unit.ToMiliseconds(options.Offset);
    }
}
