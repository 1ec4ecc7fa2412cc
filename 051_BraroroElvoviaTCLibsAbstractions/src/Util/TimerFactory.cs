using System;
using System.Collections.Concurrent;
using System.Linq;
using System.Threading;
using Braroro.Elvovia.TC.Libs.Abstractions.Logging;

namespace Braroro.Elvovia.TC.Libs.Abstractions.Util
{
    /// <summary>
    /// Factory for Timer Controllers. Stoppable, restorable. 
    /// </summary>
    public class TimerFactory : ITimerFactory
    {
        /// <summary>
        /// Controles de Timer activos en el sistema
        /// </summary>
        private readonly ConcurrentDictionary<Guid, ITimer> container = new ConcurrentDictionary<Guid, ITimer>();

        /// <summary>
        /// Inidzador de un controlador de timer
        /// </summary>
        /// <param name="key">Clave del controlador de timer</param>
        /// <returns>Controlador de timer</returns>
        public ITimer this[Guid key]
        {
            get
            {
                // A missing key leaves the out variable at its default, so the indexer returns
                // null instead of throwing.
                container.TryGetValue(key, out ITimer timer);
                return timer;
            }
        }

        /// <summary>
        /// Numero de Timer activos en el sistema
        /// </summary>
        public int Count => container.Count;

        /// <summary>
        /// Numero de timers activos en el momento de la consulta
        /// </summary>
        public int Started => container.Values.Count(t => t.IsStarted);

        /// <summary>
        /// Crea un controlador de timer y configuralo.
        /// </summary>
        /// <param name="callback">Manejador del callback</param>
        /// <param name="interval">Intervalo de ejecución (en ms.) del controlador</param>
        /// <returns>Controlador de timer</returns>
        public ITimer CreateInstance(TimerCallback callback, int interval)
            => CreateInstance(callback, null, new TimerOptions { Interval = interval });

        /// <summary>
        /// Crea un controlador de timer, configuralo y le pone nombre (no se verifican claves únicas)
        /// </summary>
        /// <param name="callback">Manejador del callback</param>
        /// <param name="interval">Intervalo (en ms) entre llamadas al callback</param>
        /// <param name="timerName">Nombre del timer</param>
        /// <returns>Controlador de timer</returns>
        public ITimer CreateInstance(TimerCallback callback, int interval, string timerName)
            => CreateInstance(callback, null, new TimerOptions { Interval = interval, Name = timerName });

        /// <summary>
        /// Crea un controlador de timer, configuralo y le pone nombre (no se verifican claves únicas)
        /// </summary>
        /// <param name="callback">Manejador del callback</param>
        /// <param name="state">Estado que se envía en cada llamada</param>
        /// <param name="interval">Intervalo (en ms) entre llamadas al callback</param>
        /// <returns>Controlador de Timer</returns>
        public ITimer CreateInstance(TimerCallback callback, object state, int interval)
            => CreateInstance(callback, state, new TimerOptions { Interval = interval });

        /// <summary>
        /// Crea un controlador de timer, configuralo y le pone nombre (no se verifican claves únicas)
        /// </summary>
        /// <param name="callback">Manejador del callback</param>
        /// <param name="state">Estado que se envía en cada llamada del callback</param>
        /// <param name="interval">Intervalo (n ms) entre llamdas del callback</param>
        /// <param name="timerName">Nombre del timer</param>
        /// <returns>Controlador de timer</returns>
        public ITimer CreateInstance(TimerCallback callback, object state, int interval, string timerName)
            => CreateInstance(callback, state, new TimerOptions { Interval = interval, Name = timerName });

        /// <summary>
        /// Crea un controlador de timer, configuralo y le pone nombre (no se verifican claves únicas)
        /// </summary>
        /// <param name="callback">Manejador del callback</param>
        /// <param name="state">Estado que se envía en cada llamada del callback</param>
        /// <param name="interval">Intervalo (n ms) entre llamdas del callback</param>
        /// <param name="reentranceBehavior">Ejecutar en multiples threads</param>
        /// <param name="timerName">Nombre del timer</param>
        /// <returns>Controlador de timer</returns>
        public ITimer CreateInstance(TimerCallback callback, object state, int interval, TimerCallbackReentranceBehavior reentranceBehavior, string timerName)
            => CreateInstance(callback, state, new TimerOptions { Interval = interval, Name = timerName, ReentranceBehavior = reentranceBehavior });

        /// <summary>
        /// Crea un controlador de timer con las opciones especificadas
        /// </summary>
        /// <param name="callback">Manejador del callback</param>
        /// <param name="state">Estado que se envía en cada llamada del callback</param>
        /// <param name="options">Opciones de configuración</param>
        /// <returns>Controlador de timer</returns>
        public ITimer CreateInstance(TimerCallback callback, object state, ITimerOptions options)
            => CreateInstance(callback, state, options, 200); // 200 ms

        /// <summary>
        /// Crea el controlador de timer y lo añade a la factoria
        /// </summary>
        /// <param name="callback">Manejador del callback</param>
        /// <param name="state">Estado que se envía en cada llamada del callback</param>
        /// <param name="options">Opciones de configuración</param>
        /// <param name="timerPrecision">Precisión de llamada al callback</param>
        /// <returns>Controlador de timer</returns>
        public ITimer CreateInstance(TimerCallback callback, object state, ITimerOptions options, int timerPrecision)
        {
            // Both null checks run before anything is registered, so a rejected call leaves the
            // container untouched.
            if (callback == null) { throw new ArgumentNullException(nameof(callback)); }

            if (options == null) { throw new ArgumentNullException(nameof(options)); }

            // The factory demands more than 100 ms here, so exactly 100 is rejected even though
            // the wrapper itself would accept it.
            if (timerPrecision <= 100) { throw new ArgumentOutOfRangeException(nameof(timerPrecision)); }

            var timer = new TimerWrapper(callback, state, options, timerPrecision);

            // Each wrapper gets a fresh Guid, so this add does not collide in practice; names are
            // not checked for uniqueness.
            container.TryAdd(timer.Guid, timer);

            // The handlers are attached after registration, so the wrapper is already in the
            // container before any Stopped or Disposed event can be raised.
            timer.Stopped += StoppedHandler;
            timer.Disposed += DisposedHandler;

            return timer;
        }

        /// <summary>
        /// Stop all timers 
        /// </summary>
        public void StopAll()
        {
            // Locking the dictionary instance serialises StopAll against DisposeAll; it does not
            // block the concurrent operations on the dictionary itself.
            lock (container)
            {
                // The values are snapshotted first because stopping can lead to disposal, and
                // disposal removes entries from the container while the list is walked.
                var timerlist = container.Values.ToList();
                Logger.Warn($"Stoping {timerlist.Count} timers.", "StopAll");
                // A failure in one timer is logged and swallowed, so the remaining timers are
                // still stopped.
                timerlist.ForEach(t => {
                    try
                    {
                        t.Stop();
                    }
                    catch (Exception)
                    {
                        Logger.Warn($"Error stoping timer {t.Options.Name}", "StopAll");
                    }
                });
            }
        }

        /// <summary>
        /// Dispose all timers of the factory
        /// </summary>
        public void DisposeAll()
        {
            lock (container)
            {
                var timerlist = container.Values.ToList();
                Logger.Warn($"Disposing {timerlist.Count} timers.", "DisposeAll");
                timerlist.ForEach(t => {
                    try
                    {
                        // Stop runs before Dispose so that the Stopped event, and DisposeAtStop
                        // with it, fires while the timer is still running.
                        t.Stop(); // Force all threads to stop
                        // Disposing raises Disposed, and DisposedHandler then removes the entry
                        // and detaches both handlers.
                        t.Dispose(); // Dispose, will remove from container
                    }
                    catch (Exception)
                    {
                        Logger.Warn($"Error Disposing timer {t.Options.Name}", "DisposeAll");
                    }
                });
                // The clear also drops any entry whose Dispose threw before its Disposed event was
                // raised.
                container.Clear();
            }
        }

        /// <summary>
        /// Manejador del evento de fin de Timer. 
        /// Elimina la instancia del timer de la factoria
        /// </summary>
        /// <param name="sender">Emisor del evento</param>
        /// <param name="e">Argumentos</param>
        private static void StoppedHandler(object sender, EventArgs e)
        {
            // The sender is assumed to be an ITimer; any other sender makes timer null, and the
            // catch block would then fail on timer.Options as well.
            var timer = (sender as ITimer);

            try
            {
                // Disposal is only requested when DisposeAtStop is set; a null Options counts as
                // false.
                if (timer.Options?.DisposeAtStop ?? false) { timer.Dispose(); }
            }
            catch (Exception exc)
            {
                Logger.Warn("Error on DisposedHandler, Timer " + timer.Options.Name, exc);
            }
        }

        /// <summary>
        /// Manejador del evento de disposición del timer
        /// </summary>
        /// <param name="sender">Fuente del evebnto</param>
        /// <param name="e">Argumentos del evento</param>
        private void DisposedHandler(object sender, EventArgs e)
        {
            var timer = (sender as ITimer);

            try
            {
                // The removal result is ignored, so a second Disposed event for the same timer is
                // harmless.
                container.TryRemove(timer.Guid, out ITimer t);
                // Detaching both handlers stops the factory from reacting to a timer it no longer
                // tracks.
                timer.Stopped -= StoppedHandler;
                timer.Disposed -= DisposedHandler;
            }
            catch (Exception exc)
            {
                Logger.Warn("Error on DisposedHandler, Timer " + timer.Options.Name, exc);
            }
        }
    }
}
