namespace Braroro.Elvovia.TC.Libs.Abstractions.Util
{
    /// <summary>
    /// Extensions methods for TimeUnits
    /// </summary>
    public static class TimeUnitExtensions
    {
        /// <summary>
        /// Multiplier to ms for units
        /// </summary>
        /// <param name="unit">Unit of time</param>
        /// <returns>Multiplier</returns>
        public static int GetMultiplier(this TimeUnit unit)
        {
            switch (unit)
            {
                // The values are in milliseconds; Day is 86 400 000, which still fits in an int.
                case TimeUnit.Millisecond: return 1; 
                case TimeUnit.Second: return 1000; 
                case TimeUnit.Minute: return 60 * 1000; 
                case TimeUnit.Hour: return 60 * 60 * 1000; 
                case TimeUnit.Day: return 24 * 60 * 60 * 1000; 
                // Unknown units give 0, so any conversion with them returns 0 ms.
                default: return 0;
            }
        }

        /// <summary>
        /// Value in ms for unit
        /// </summary>
        /// <param name="unit">Unit of time</param>
        /// <param name="value">Value expresed in units</param>
        /// <returns>Value converted in ms</returns>
        public static int ToMiliseconds(this TimeUnit unit, int value) => value * GetMultiplier(unit);

        /// <summary>
        /// Value in ms for unit
        /// </summary>
        /// <param name="unit">Unit of time</param>
        /// <param name="value">Value expresed in units</param>
        /// <returns></returns>
        public static int ToMiliseconds(this TimeUnit unit, long value) => (int)value * GetMultiplier(unit);
    }
}
