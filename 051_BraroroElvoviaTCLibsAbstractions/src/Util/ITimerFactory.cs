/*
 * Creates and tracks timers, indexed by Guid, reporting counts of all timers and of started ones,
 * and can stop or dispose them all at once. The CreateInstance overloads take a callback and an
 * interval plus optional state and name, a reentrance behavior, or a complete options object.
 */
using System;
using System.Threading;

namespace Braroro.Elvovia.TC.Libs.Abstractions.Util
{
    public interface ITimerFactory
    {
        //Properties
        ITimer this[Guid key] { get; }

        int Count { get; }

        int Started { get; }

        //Functions
        ITimer CreateInstance(TimerCallback callback, int interval);

        ITimer CreateInstance(TimerCallback callback, int interval, string timerName);

        ITimer CreateInstance(TimerCallback callback, object state, int interval);

        ITimer CreateInstance(TimerCallback callback, object state, int interval, string timerName);

        ITimer CreateInstance(TimerCallback callback, object state, int interval, TimerCallbackReentranceBehavior reentranceBehavior, string timerName);

        ITimer CreateInstance(TimerCallback callback, object state, ITimerOptions options);

        void StopAll();

        void DisposeAll();
    }
}
