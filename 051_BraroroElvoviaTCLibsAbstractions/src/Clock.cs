/*
 * Wraps the current time and delays: Now and Today call replaceable delegates, which default to
 * UTC time and local date respectively, and Wait blocks the calling thread.
 */
using System;
using System.Threading.Tasks;

namespace Braroro.Elvovia.TC.Libs.Abstractions
{
    public static class Clock
    {
        public static DateTime Now => GetNow();
        public static Func<DateTime> GetNow { private get; set; } = () => DateTime.UtcNow;
        public static DateTime Today => GetToday();
        public static Func<DateTime> GetToday { private get; set; } = () => DateTime.Today;

        public static void Wait(int miliseconds) => Task.Delay(miliseconds).Wait();
    }
}
