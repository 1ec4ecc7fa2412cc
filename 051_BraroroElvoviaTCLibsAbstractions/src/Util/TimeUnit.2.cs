/*
 * Five time units with explicit values zero through four, ascending size.
 */
namespace Braroro.Elvovia.TC.Libs.Abstractions.Util
{
    public enum TimeUnit
    {
        Millisecond = 0,
        Second = 1,
        Minute = 2,
        Hour = 3,
        Day = 4,
    }
}
