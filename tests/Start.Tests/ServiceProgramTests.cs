/*
 * Runs ServiceProgram.Main in the test process with TickingService as its only registered service
 * and waits for the first timer tick. It then sends SIGTERM to the test process and checks that
 * Main returns after stopping and disposing the service. TickingService reports through static
 * fields, because Main creates the instance itself.
 */
using System;
using System.Runtime.InteropServices;
using System.Threading;
using System.Threading.Tasks;
using Braroro.Elvovia.Libs.MicroserviceBase;
using Braroro.Elvovia.TC.Libs.Abstractions.ServiceHosting;
using Braroro.Elvovia.TC.Libs.Abstractions.Util;
using Xunit;

namespace Start.Tests
{
    public class TickingService : HostedServiceBase
    {
        /// <summary>
        /// RunContinuationsAsynchronously keeps the test's continuation off the timer thread that
        /// completes the task.
        /// </summary>
        public static readonly TaskCompletionSource Ticked = new TaskCompletionSource(TaskCreationOptions.RunContinuationsAsynchronously);
        public static bool Stopped;
        public static bool Disposed;

        protected override Task ExecuteAsync(CancellationToken cancellationToken)
        {
            StartTimer(new TimerOptions { Unit = TimeUnit.Millisecond, Interval = 100 });
            return Task.CompletedTask;
        }

        /// <summary>
        /// TrySetResult is used because every later tick finds the task already completed.
        /// </summary>
        protected override void OnTimerElapsed(object state) => Ticked.TrySetResult();

        public override Task StopAsync(CancellationToken cancellationToken)
        {
            Stopped = true;
            return base.StopAsync(cancellationToken);
        }

        protected override void Dispose(bool disposing)
        {
            Disposed = true;
            base.Dispose(disposing);
        }
    }

    public class ServiceProgramTests
    {
        [DllImport("libc", SetLastError = true)]
        private static extern int kill(int pid, int sig);

        private const int SIGTERM = 15;

        [Fact]
        public async Task Main_RunsRegisteredServicesUntilSigterm_ThenStopsAndDisposesThem()
        {
            var main = Task.Run(() => ServiceProgram.Main(new TestFactory(), d => d.RegisterService<TickingService>(), null));

            // A failed start ends Main first and throws here.
            await await Task.WhenAny(TickingService.Ticked.Task, main).WaitAsync(TimeSpan.FromSeconds(60));
            // If Main is still running, the service started and ticked instead of failing at
            // start.
            Assert.False(main.IsCompleted);

            // kill returns 0 when the signal was sent, and Main handles SIGTERM by stopping its
            // services.
            Assert.Equal(0, kill(Environment.ProcessId, SIGTERM));
            // Main must return within 60 seconds of the signal, and WaitAsync throws on timeout.
            await main.WaitAsync(TimeSpan.FromSeconds(60));

            Assert.True(TickingService.Stopped);
            Assert.True(TickingService.Disposed);
        }
    }
}
