namespace Braroro.Elvovia.TC.Libs.Abstractions.Util
{
    /// <summary>
    /// Enumerado de posibles unidades de tiempo
    /// </summary>
    public enum TimeUnit
    {
        /// <summary>
        /// Milisegundos
        /// </summary>
        Millisecond = 1,
        /// <summary>
        /// Segundo
        /// </summary>
        Second,
        /// <summary>
        /// Min
        /// </summary>
        Minute,
        /// <summary>
        /// Hora
        /// </summary>
        Hour,
        /// <summary>
        /// Dia
        /// </summary>
        Day
    }
}
