/*
 * Int64 helpers: a percentage calculation, atomic add and increment on a referenced field that
 * reset the value when an OverflowException is caught, and conversion of Unix timestamps in
 * several units to UTC DateTime.
 */
namespace Braroro.Elvovia.TC.Libs.Abstractions.Extensions
{
    using System;
    using System.Threading;

    public static class LongExtensions
    {
        public static Double Percent(this Int64 value, Int32 ratio)
        {
            // The ratio is divided in double arithmetic, so 200.Percent(15) gives 30.0 with no
            // integer truncation.
            return value * (ratio / 100.0);
        }

        public static Int64 AddSafe(this ref Int64 value, Int64 addValue)
        {
            try
            {
                // Returns the new value after the atomic add.
                return Interlocked.Add(ref value, addValue);
            }
            catch (OverflowException)
            {
                // After a caught OverflowException the field is reset so that it holds only
                // addValue.
                Interlocked.Exchange(ref value, addValue);
                return addValue;
            }
        }

        public static Int64 IncrementSafe(this ref Int64 value)
        {
            try
            {
                return Interlocked.Increment(ref value);
            }
            catch (OverflowException)
            {
                // After a caught OverflowException the count restarts at 1.
                Interlocked.Exchange(ref value, 1L);
                return 1;
            }
        }
        #region Epoch constant

        /// <summary>
        /// UnixEpoch is a const, so its value is already set here even though it is declared below
        /// this field.
        /// </summary>
        private static readonly System.DateTime UnixEpochDateTimeUtc = new System.DateTime(UnixEpoch, DateTimeKind.Utc);
        private const Int64 UnixEpoch = 621355968000000000L;

        #endregion Epoch constant

        public static System.DateTime UnixTimeToDateTime(this Int64 unixtime, UnitTimeUnit unit = UnitTimeUnit.s)
        {
            switch (unit)
            {
                case UnitTimeUnit.s:
                    return UnixEpochDateTimeUtc.AddSeconds(unixtime);
                case UnitTimeUnit.ms:
                    return UnixEpochDateTimeUtc.AddMilliseconds(unixtime);
                case UnitTimeUnit.μs:
                    // Integer division truncates before conversion: 1500 μs becomes 1 ms, and the
                    // ns case drops everything below one millisecond.
                    return UnixEpochDateTimeUtc.AddMilliseconds(unixtime / 1000);
                case UnitTimeUnit.ns:
                    return UnixEpochDateTimeUtc.AddMilliseconds(unixtime / 1000000);
                default:
                    // Any unit not listed is treated as seconds; every result is anchored to the
                    // UTC epoch.
                    return UnixEpochDateTimeUtc.AddSeconds(unixtime);
            };
        }


    }
}
