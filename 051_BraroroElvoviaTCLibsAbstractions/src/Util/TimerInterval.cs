/*
 * Millisecond counts: 86400000 is 24 hours, 1800000 thirty minutes, 300000 five.
 */
namespace Braroro.Elvovia.TC.Libs.Abstractions.Util
{
    public enum TimerInterval
    {
        T24h = 86400000,
        T30m = 1800000,
        T5m = 300000,
    }
}
