namespace Braroro.Elvovia.TC.Libs.DataLayer.Mistic.Measuring
{
    using System;
    using Braroro.Elvovia.TC.Libs.Abstractions.Extensions;

    /// <summary>
    /// Provides a set of static methods for DataLayer - Measuring.
    /// </summary>
    internal static class DateTimeExtensions
    {
        /// <summary>
        /// Generate table name based on time
        /// </summary>
        /// <param name="time">The time the table name is generated for.</param>
        /// <param name="isUTC">Use time provided without any convertions</param>
        /// <returns>The day part of the table name, formatted as yyyyMMdd.</returns>
        public static string GetCorrespondingDayNameForMisticHystoricalTables(this DateTime time, bool isUTC = false)
        {
            // Unless isUTC is true, the time is converted to local time first. So a UTC
            // instant near midnight can give the next or previous day's name.
            DateTime localTime = isUTC == true ? time : time.ToLocalTime();

            // The buffer holds exactly yyyyMMdd, 4 year digits plus 2 for month and 2 for day. For
            // example, 5 March 2024 local gives "20240305".
            char[] buff = new char[8];
            Braroro.Elvovia.TC.Libs.Abstractions.Extensions.DateTimeExtensions.Write4Chars(buff, 0, localTime.Year);
            Braroro.Elvovia.TC.Libs.Abstractions.Extensions.DateTimeExtensions.Write2Chars(buff, 4, localTime.Month);
            Braroro.Elvovia.TC.Libs.Abstractions.Extensions.DateTimeExtensions.Write2Chars(buff, 6, localTime.Day);
            return new string(buff);
        }
    }
}
