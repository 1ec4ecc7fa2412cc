using System;
using System.Linq;
namespace Braroro.Elvovia.TC.Omnia.IVRIDispatcherAdapter
{
    public static class Extension
    {
        /// <summary>
        /// Get DailyTimeMark according to ETSI TS 103301 Chapter A.3.4
        /// This manner is implemented to do the conversion
        /// int timeMark = (int)(DateTime.Now.Ticks / 1000000 % 36000);
        /// </summary>
        public static int GetTimeMark(this DateTime t)
        {
            return (int)((t.Ticks / 1000000) % 36000);
        }

        /// <summary>
        /// Counts minutes since 1 January of the UTC year; a time 2 days and 3 hours in gives
        /// 2*1440+180 = 3060.
        /// </summary>
        public static int MinuteOfYear(this DateTime t)
        {
            DateTime local = (DateTime)t.ToUniversalTime();
            DateTime y = new DateTime(local.Year, 1, 1, 0, 0, 0);
            return (int)((TimeSpan)(local - y)).TotalMinutes;
        }

        /// <summary>
        /// Milliseconds within the current minute, from 0 to 59999.
        /// </summary>
        public static int MsInTheMinute(this DateTime t)
        {
            return (t.Second * 1000 + t.Millisecond);
        }

        /// <summary>
        ///  Compose the real UTC timestamp from a MinuteOfTheYear and a DateTime
        /// </summary>
        /// <param name="tRef">Date and time from milliseconds and UTC time</param>
        /// <param name="moy">Minute of the year</param>
        public static DateTime Moy2DateTime(this DateTime tRef, int moy, int ms = 0)
        {
            int year = tRef.Year;
            // Minute 480960 is day 334. In January, a larger moy belongs to the previous year,
            // when the message was stamped near the year's end.
            if ((tRef.Month == 1) && (moy > 480960))
                year--;
            // In December, a moy under 44640 (31 days) belongs to the coming January.
            if ((tRef.Month == 12) && (moy < 44640))
                year++;
            DateTime t0 = new DateTime(year, 1, 1, 0, 0, 0, DateTimeKind.Utc);
            t0 = t0.AddMinutes(moy);
            t0 = t0.AddMilliseconds(ms);
            return t0;
        }

    }
}
