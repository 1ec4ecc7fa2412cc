/*
 * StartAsync links a cancellation source to the host's token, hands that source's token to
 * ExecuteAsync and returns its task; StopAsync stops the timer and cancels the source. StartTimer
 * replaces any earlier timer with one that calls OnTimerElapsed, and Dispose releases both the
 * timer and the source.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using Braroro.Elvovia.TC.Libs.Abstractions.Util;

namespace Braroro.Elvovia.TC.Libs.Abstractions.ServiceHosting
{
    /// <summary>
    /// Base of the services started by the service program: ExecuteAsync runs at start, and a
    /// service that calls StartTimer gets OnTimerElapsed on every tick until it is stopped.
    /// </summary>
    public abstract class HostedServiceBase : IHostedService, IDisposable
    {
        private CancellationTokenSource stoppingSource;
        private Util.ITimer timer;

        public virtual Task StartAsync(CancellationToken cancellationToken)
        {
            // Linked so that either the host's token or StopAsync cancels the token ExecuteAsync
            // sees.
            stoppingSource = CancellationTokenSource.CreateLinkedTokenSource(cancellationToken);
            return ExecuteAsync(stoppingSource.Token);
        }

        public virtual Task StopAsync(CancellationToken cancellationToken)
        {
            timer?.Stop();
            stoppingSource?.Cancel();
            return Task.CompletedTask;
        }

        protected virtual Task ExecuteAsync(CancellationToken cancellationToken) => Task.CompletedTask;

        protected void StartTimer(ITimerOptions options)
        {
            // The earlier timer is disposed before its reference is overwritten, so a repeated
            // call keeps only the new timer.
            timer?.Dispose();
            timer = new TimerWrapper(OnTimerElapsed, this, options).Start();
        }

        protected virtual void OnTimerElapsed(object state) { }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            if (!disposing) return;
            timer?.Dispose();
            timer = null;
            stoppingSource?.Dispose();
            stoppingSource = null;
        }
    }
}
