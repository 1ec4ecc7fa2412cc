using Braroro.Elvovia.TC.Libs.Abstractions.Extensions;

namespace Braroro.Elvovia.TC.Libs.Abstractions.Util
{
    /// <summary>
    /// Opciones de configuración del timer
    /// </summary>
    public class TimerOptions : ITimerOptions
    {
        /// <summary>
        /// Unidades de tiempo del intervalo
        /// </summary>
        public TimeUnit Unit { get; set; } = TimeUnit.Second;

        /// <summary>
        /// Constructor. Crea una instancia de las opciones
        /// </summary>
        public TimerOptions() { }

        /// <summary>
        /// Constructor. Crea una instancia con los valores de las opciones pasadas
        /// </summary>
        /// <param name="options">Instancia de opciones de configuración de timer</param>
        public TimerOptions(ITimerOptions options) => this.CopyPropertyValues<ITimerOptions>(options);

        /// <summary>
        /// Nombre (identificador) del bloque temporal
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Llama al callback antes de iniciar el timer
        /// </summary>
        public bool RunOnStart { get; set; }

        /// <summary>
        /// Intervalo (en ms) en el que se provoca el callback
        /// </summary>
        /// <remarks>El minimo de precisión del controlador de Timer es de 100 ms</remarks>
        public int Interval { get; set; }

        /// <summary>
        /// Inicio del timer coincidente con la medianoche
        /// </summary>
        public bool DelayFromMidnight { get; set; }

        /// <summary>
        /// Desfase del tiepo de inicio del periodo desde la medinoche en timepos diarios
        /// </summary>
        public int Offset { get; set; }

        /// <summary>
        /// Define el comportamiento temporal de la llamada del callback
        /// (secuencial ó en hilo independiente y en que casos)
        /// </summary>
        public TimerCallbackReentranceBehavior ReentranceBehavior { get; set; }

        /// <summary>
        /// Delay inicial del timer
        /// </summary>
        public long Delay { get; set; }

        /// <summary>
        /// Detiene e timer al completarse el num de veces aqui especificado
        /// </summary>
        public long StopAtCallback { get; set; }

        /// <summary>
        /// Detrue el timer automáticamente al pararlo
        /// </summary>
        public bool DisposeAtStop { get; set; }

        /// <summary>
        /// Propiedad Tag para guardar cualquier valor
        /// </summary>
        public object Tag { get; set; }

        /// <summary>
        /// Texto de el timer y sus opciones principales de configuración
        /// </summary>
        /// <returns>Texto de configuración</returns>
        public override string ToString()
            => $"Timer {Name}. Delay {Delay:N0}, Interval {Interval:N0} ({Unit}), Re-entrance behavior: {ReentranceBehavior}";
    }
}
