/*
 * A disposable timer that reports start, stop and disposal through events and exposes its
 * identity, options, precision and callback count; Start returns the timer, so calls can be
 * chained.
 */
using System;

namespace Braroro.Elvovia.TC.Libs.Abstractions.Util
{
    public interface ITimer : IDisposable
    {
        // Events
        event EventHandler Disposed;

        event EventHandler Started;

        event EventHandler Stopped;

        //Properties
        bool IsStarted { get; }

        long CallbackCount { get; }

        Guid Guid { get; }

        TimerOptions Options { get; }

        int TimerPrecision { get; }

        //Functions
        ITimer Start();

        void Stop();
    }
}
