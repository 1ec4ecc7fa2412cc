/*
 * Lists time units from seconds down to nanoseconds, named by their symbols.
 */
namespace Braroro.Elvovia.TC.Libs.Abstractions.Extensions
{
    public enum UnitTimeUnit
    {
        s,
        ms,
        μs,
        ns
    }
}
