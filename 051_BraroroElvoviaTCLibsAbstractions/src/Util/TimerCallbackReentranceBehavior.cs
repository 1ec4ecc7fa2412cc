/*
 * Four modes with explicit values; Concurrent is zero, the default value.
 */
namespace Braroro.Elvovia.TC.Libs.Abstractions.Util
{
    public enum TimerCallbackReentranceBehavior
    {
        Concurrent = 0,
        Wait = 1,
        Skip = 2,
        Cancel = 3,
    }
}
