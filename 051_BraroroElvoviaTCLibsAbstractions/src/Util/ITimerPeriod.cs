using System;

namespace Braroro.Elvovia.TC.Libs.Abstractions.Util
{
    /// <summary>
    /// Exposes only an event; how a period is started or measured is left to implementers.
    /// </summary>
    public interface ITimerPeriod
    {
        /// <summary>
        /// Raised when period has finished
        /// </summary>
        event EventHandler PeriodFinished;
    }
}
