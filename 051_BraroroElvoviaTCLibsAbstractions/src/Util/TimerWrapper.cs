using System;
using System.Threading;
using System.Threading.Tasks;
using Braroro.Elvovia.TC.Libs.Abstractions.Extensions;
using Braroro.Elvovia.TC.Libs.Abstractions.Logging;

namespace Braroro.Elvovia.TC.Libs.Abstractions.Util
{
    /// <summary>
    /// Control del Timer. Tiene funciones de stop & resume
    /// </summary>
    public sealed class TimerWrapper : ITimer, IDisposable, ITimerPeriod
    {
        /// <summary>
        /// Callback que se ejecuta en cada iteración del timer
        /// </summary>
        private readonly TimerCallback callback;

        /// <summary>
        /// Delegado al método callback instanciado en el constructor
        /// </summary>
        private readonly TimerCallback reentranceCallbackMethod;

        /// <summary>
        /// Token de cancelación de un Task, en el caso de ReentranceBehaviour.Cancel
        /// </summary>
        private CancellationTokenSource cancellation;

        /// <summary>
        /// Token de cancelación del temporizador
        /// </summary>
        private CancellationTokenSource cancellationTimer;

        /// <summary>
        /// Estado del temporizador enviado en la llamada a la función
        /// </summary>
        private readonly object state;

        /// <summary>
        /// Lock para evitar tener dos ejecuciones simultáneas
        /// </summary>
        private readonly SemaphoreSlim executionLock = new SemaphoreSlim(1);

        /// <summary>
        /// Lock para los cambios en las interacciones
        /// </summary>
        private readonly object lockInterval = new object();

        /// <summary>
        /// Indica si se está ejecutando
        /// </summary>
        public bool IsStarted { get; private set; }

        /// <summary>
        /// Indica si esta disposed
        /// </summary>
        private bool disposed;

        /// <summary>
        /// Número de vueltas de callback. Cada vez que ejecuta el método.
        /// </summary>
        public long CallbackCount { get; private set; }

        /// <summary>
        /// Timer ID
        /// </summary>
        public Guid Guid { get; } = Guid.NewGuid();

        /// <summary>
        /// Parámetros de configuración del timer
        /// </summary>
        public TimerOptions Options { get; }

        /// <summary>
        /// Evento de timer disponible
        /// </summary>
        public event EventHandler Disposed;

        /// <summary>
        /// Se desencadena al inicio del timer
        /// </summary>
        public event EventHandler Started;

        /// <summary>
        /// Se desencadena al fi. del timer
        /// </summary>
        public event EventHandler Stopped;

        /// <summary>
        /// PeriodFinished lanzado desde el Scheduler
        /// </summary>
        public event EventHandler PeriodFinished;

        /// <summary>
        /// Crea una instancia del control de timer
        /// </summary>
        /// <param name="callback">Callback a enviar y llamar cunado expira el temporizador</param>
        /// <param name="options">Opciones de configuración del timer</param>
        public TimerWrapper(TimerCallback callback, ITimerOptions options) : this(callback, null, options, 0)
        {
        }

        /// <summary>
        /// Crea una instancia del control de timer
        /// </summary>
        /// <param name="callback">Callback a enviar y llamar cunado expira el temporizador</param>
        /// <param name="state">Estado que se envía en cada llamada a la función</param>
        /// <param name="options">Opciones de configuración del timer</param>
        public TimerWrapper(TimerCallback callback, object state, ITimerOptions options) : this(callback, state, options, 0)
        {
        }

        /// <summary>
        /// Crea una instancia de control de Timer
        /// </summary>
        /// <param name="callback">Callback para enviar y llamar cuando expira el Timer</param>
        /// <param name="state">Estado que se envía en cada llamada a la función</param>
        /// <param name="options">Opciones de configuración del timer</param>
        /// <param name="timerPrecision">Precision del slepp del timer</param>
        public TimerWrapper(TimerCallback callback, object state, ITimerOptions options, int timerPrecision)
        {
            // The options are copied, so later changes to the caller's instance do not reach this
            // timer.
            this.callback = callback ?? throw new ArgumentNullException("callback");
            this.state = state;
            Options = new TimerOptions(options);

            // Precision values below 100, including the 0 passed by the shorter constructors, fall
            // back to 200 ms.
            TimerPrecision = (timerPrecision >= 100) ? timerPrecision : 200;

            // An unlisted enum value leaves reentranceCallbackMethod null, and each tick would
            // then fail inside the try in InternalTimerCallback and be logged as an error.
            switch (options.ReentranceBehavior)
            {
                case TimerCallbackReentranceBehavior.Concurrent:
                    reentranceCallbackMethod = this.callback;
                    break;
                case TimerCallbackReentranceBehavior.Skip:
                    reentranceCallbackMethod = CallbackSkip;
                    break;
                case TimerCallbackReentranceBehavior.Wait:
                    reentranceCallbackMethod = CallbackWait;
                    break;
                case TimerCallbackReentranceBehavior.Cancel:
                    reentranceCallbackMethod = CallbackCancel;
                    break;
            }
        }

        /// <summary>
        /// Precisión del temporizador en ms. El mínimo recomendado a usar y es proporcional 
        /// a la carga computacional de cada slepp de la tarea en ms.
        /// Se consume mas tiempo de CPU cuanto mas precisión necesitemos.
        /// </summary>
        public int TimerPrecision { get; private set; }

        /// <summary>
        /// Inicializa el temporizador
        /// </summary>
        public ITimer Start()
        {
            // Starting an already started timer has no effect and does not run RunOnStart again.
            if (IsStarted) { return this; }

            // This first run happens on the caller's thread, with the configured state, and is not
            // counted in CallbackCount.
            if (Options.RunOnStart)
            {
                // Forzamos la primera ejcuación antes de que comience el timer
                reentranceCallbackMethod(state);
            }

            // Add fist event
            var delay = Options.DelayFromMidnight
                    ? Clock.Now.ToLocalTime().GetDelay(Options.GetInterval(), Options.GetOffSet(), 100)
                    : Options.GetDelay();

            // Any previous source is cancelled and replaced, so a restart never reuses a disposed
            // token.
            cancellationTimer?.Cancel();
            cancellationTimer?.Dispose();
            cancellationTimer = new CancellationTokenSource();
            var token = cancellationTimer.Token;

            // IsStarted is set before the loop is queued, because ExecuteTimer exits at once while
            // it is false.
            IsStarted = true;

            // The token prevents the task from starting and also ends this loop when the timer is
            // stopped, even if it is started again before the loop checks.
            _ = Task.Factory.StartNew(() => ExecuteTimer(delay, token), token);

            Logger.Debug($"{Guid:N} {Options}");
            Started?.Invoke(this, new EventArgs());

            return this;
        }

        /// <summary>
        /// Detiene el temporizador
        /// </summary>
        public void Stop()
        { 
            if (!IsStarted)
            {
                return;
            }

            // The flag is cleared first, so a running loop exits after its current wait and
            // pending work items return early.
            IsStarted = false;
            Logger.Debug($"{Guid:N} Stopping timer. Callbacks {CallbackCount:N0}");

            cancellationTimer?.Cancel();
            cancellationTimer?.Dispose();
            cancellationTimer = null;

            // Stopped is raised synchronously; with DisposeAtStop set, the factory disposes the
            // timer inside this call.
            Stopped?.Invoke(this, new EventArgs());
        }

        /// <summary>
        /// Ejecuta el temporizador
        /// </summary>
        private async Task ExecuteTimer(long delay, CancellationToken token)
        {
            var now = Clock.Now.ToLocalTime();
            // The schedule is anchored to this first call time and each tick adds the interval, so
            // a slow tick does not shift later ones.
            var nextCall = now.AddMilliseconds(delay);
            while (IsStarted && !token.IsCancellationRequested)
            {
                now = Clock.Now;

                // The clock is polled every TimerPrecision ms, so a tick can fire up to about that
                // much late; with 200 ms precision, a 1000 ms interval fires between 1000 and
                // about 1200 ms.
                while (DateTime.Compare(now.ToLocalTime(), nextCall) < 0)
                {
                    await Task.Delay(TimerPrecision);
                    now = Clock.Now;
                }

                if (!IsStarted || token.IsCancellationRequested)
                {
                    break;
                }
                
                // The callback runs on the thread pool, so the loop keeps its schedule while a
                // callback is still running.
                _ = ThreadPool.QueueUserWorkItem(new WaitCallback(InternalTimerCallback));

                lock (lockInterval)
                {
                    // The interval is read again on every tick under lockInterval, so interval
                    // changes take effect from the next period.
                    nextCall = nextCall.AddMilliseconds(Options.GetInterval());
                }
            }
        }

        /// <summary>
        /// Ejecuta el callback del timer
        /// </summary>
        /// <param name="state">Estado</param>
        private void InternalTimerCallback(object state)
        {
            // Work items queued before Dispose or Stop can still arrive; these checks make them
            // return without running.
            if (disposed)
            {
                return;
            }

            if (!IsStarted)
            {
                return;
            }

            // The count is incremented before the callback, so StopAtCallback compares against the
            // number of ticks started, including failed ones.
            var callbackCount = ++CallbackCount;

            Logger.Trace($"{Guid:N} Callback: {callbackCount:N0}.{(state != null ? $" State: {state}" : string.Empty)}");

            try
            {
                // Exceptions are logged and swallowed, so a failing callback neither ends the
                // timer nor escapes into the thread pool.
                reentranceCallbackMethod(this.state);
            }
            catch (Exception e)
            {
                Logger.Error(Guid.ToString("N"), e);
            }

            PeriodFinished?.Invoke(this, EventArgs.Empty);

            // When StopAtCallback is 3, the third tick calls Stop after its callback; 0 or less
            // means no limit.
            if (Options != null && Options.StopAtCallback > 0 && callbackCount >= Options.StopAtCallback)
            {
                Stop();
            }
        }

        /// <summary>
        /// Ignora la ejecución concurrente registrada siempre que la tarea no tenga un callback
        /// en ejecución
        /// </summary>
        /// <param name="state">Estado del Timer</param>
        private void CallbackSkip(object state)
        {
            // A zero timeout makes this a non-blocking try, so an overlapping tick is dropped
            // rather than queued.
            if (!executionLock.Wait(0))
            {
                Logger.Trace("Previous task is running. Skip iteration");
                return;
            }

            try
            {
                callback(state);
            }
            finally
            {
                _ = executionLock.Release();
            }
        }

        /// <summary>
        /// Espera que finalice el callback en ejecución para ejecutar el siguiente
        /// </summary>
        /// <param name="state">Estado del Timer</param>
        private void CallbackWait(object state)
        {
            try
            {
                // This check only decides whether to log; the blocking Wait below is what orders
                // the callbacks.
                if (executionLock.CurrentCount == 0)
                {
                    Logger.Trace("Previous task is running. Wait for the iteration");
                }

                executionLock.Wait();
                callback(state);
            }
            finally
            {
                _ = executionLock.Release();
            }
        }

        /// <summary>
        /// Siempre cancela la ejecución concurrente y permite la nueva ejecución
        /// </summary>
        /// <param name="state">Estado del Timer</param>
        private void CallbackCancel(object state)
        {
            try
            {
                if (cancellation != null)
                {
                    Logger.Trace("Cancel previous task");
                    cancellation.Cancel();
                    cancellation.Dispose();
                }

                // The semaphore only protects the swap of the source; the callback itself runs
                // after Release and is not waited for.
                executionLock.Wait();
                cancellation = new CancellationTokenSource();
                // The token only prevents a task that has not started yet; a callback that is
                // already running is not interrupted.
                _ = Task.Factory.StartNew(() => callback(state), cancellation.Token);
            }
            finally
            {
                _ = executionLock.Release();
            }
        }

        /// <summary>
        /// Detiene el timer y limpia la configuración
        /// </summary>
        /// <param name="disposing">Flag para el dispose</param>
        private void Dispose(bool disposing)
        {
            // Stop raises Stopped before disposal, so the DisposeAtStop handler may re-enter
            // Dispose here.
            Stop();

            executionLock?.Dispose();
            disposed = true;
            // The factory removes its entry when this event is raised.
            Disposed?.Invoke(this, new EventArgs());
        }

        /// <summary>
        /// Desmonta el timer y lo elimina de memoria
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Destructor de la clase. Libera memoria
        /// </summary>
        ~TimerWrapper()
        {
            // The finalizer also raises Disposed and logs, and it runs on the finalizer thread.
            Dispose(false);
        }
    }
}
