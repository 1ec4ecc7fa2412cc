namespace Braroro.Elvovia.TC.Libs.Abstractions.Extensions
{
	using System;
	using System.Globalization;

	/// <summary>
	/// datetime extensions
	/// </summary>
	public static class DateTimeExtensions
	{
		/// <summary>
		/// Tick count of 1970-01-01T00:00:00 UTC.
		/// </summary>
		private const long UnixEpoch = 621355968000000000L;
		private static readonly DateTime UnixEpochDateTimeUtc = new DateTime(UnixEpoch, DateTimeKind.Utc);
		private static readonly DateTime MinDateTimeUtc = new DateTime(1, 1, 1, 0, 0, 0, DateTimeKind.Utc);
		/// <summary>
		/// Falls back to UTC where the local zone cannot be determined.
		/// </summary>
		private static readonly TimeZoneInfo LocalTimeZone = GetLocalTimeZoneInfo();

		private static TimeZoneInfo GetLocalTimeZoneInfo()
		{
			try
			{
				return TimeZoneInfo.Local;
			}
			catch (Exception)
			{
				return TimeZoneInfo.Utc;
			}
		}

		public static bool InRange(this DateTime dateToCheck, DateRange range)
		{
			return dateToCheck >= range.Start && dateToCheck <= range.End;
		}

		/// <summary>
		/// Widens the range by startDelta before the start and endDelta after the end; both bounds
		/// are inclusive.
		/// </summary>
		public static bool InRange(this DateTime dateToCheck, DateRange range, TimeSpan startDelta, TimeSpan endDelta)
		{
			return dateToCheck >= range.Start - startDelta && dateToCheck <= range.End + endDelta;
		}

		public static bool InRange(this DateTime dateToCheck, DateTime startDate, DateTime endDate)
		{
			return dateToCheck >= startDate && dateToCheck <= endDate;
		}

		public static bool InRange(this DateTime dateToCheck, DateTime startDate, DateTime endDate, TimeSpan startDelta, TimeSpan endDelta)
		{
			return dateToCheck >= startDate - startDelta && dateToCheck <= endDate + endDelta;
		}

		/// <summary>
		/// Negative when dateToCheck is earlier, so a later compareDate never counts as passed for
		/// a positive threshold.
		/// </summary>
		public static bool IsPassedSeconds(this DateTime dateToCheck, DateTime compareDate, int seconds)
		{
			return (dateToCheck - compareDate).TotalSeconds >= seconds;
		}

		public static bool IsPassedMinutes(this DateTime dateToCheck, DateTime compareDate, int minutes)
		{
			return (dateToCheck - compareDate).TotalMinutes >= minutes;
		}

		public static bool IsPassedHours(this DateTime dateToCheck, DateTime compareDate, int hours)
		{
			return (dateToCheck - compareDate).TotalHours >= hours;
		}

		public static bool IsPassedDays(this DateTime dateToCheck, DateTime compareDate, int days)
		{
			return (dateToCheck - compareDate).TotalDays >= days;
		}

		/// <summary>
		/// True inside the 24 hours starting at compareDate's midnight plus dayStartsAt; a
		/// dayStartsAt of 06:00 makes 05:59 belong to the previous day.
		/// </summary>
		public static bool IsSameDay(this DateTime dateToCheck, DateTime compareDate, TimeSpan dayStartsAt)
		{
			return dateToCheck >= compareDate.Date.Add(dayStartsAt) && !dateToCheck.IsPassedDays(
				compareDate.Date.Add(dayStartsAt), 1);
		}

		/// <summary>
		/// Returns minimum datetime.
		/// </summary>
		/// <param name="x"><see cref="DateTime"/> instance.</param>
		/// <param name="y"><see cref="DateTime"/> instance.</param>
		/// <returns><see cref="DateTime"/> earliest.</returns>
		public static DateTime Min(DateTime x, DateTime y)
		{
			// Compares in UTC but returns the original value with its own kind; equal instants
			// return y.
			return x.ToUniversalTime() < y.ToUniversalTime() ? x : y;
		}

		/// <summary>
		/// Returns minimum datetime, or based in null value it returns max possible value.
		/// </summary>
		/// <param name="x"><see cref="DateTime"/> instance.</param>
		/// <param name="y"><see cref="DateTime"/> instance.</param>
		/// <returns><see cref="DateTime"/> earliest.</returns>
		public static DateTime Min(DateTime? x, DateTime? y)
		{
			// Null is treated as the latest possible date so the other argument wins; both null
			// gives MaxValue.
			DateTime xDateTime = x ?? DateTime.MaxValue;
			DateTime yDateTime = y ?? DateTime.MaxValue;
			return Min(xDateTime, yDateTime);
		}

		/// <summary>
		/// Returns maximum datetime.
		/// </summary>
		/// <param name="x"><see cref="DateTime"/> instance.</param>
		/// <param name="y"><see cref="DateTime"/> instance.</param>
		/// <returns><see cref="DateTime"/> latest.</returns>
		public static DateTime Max(DateTime x, DateTime y)
		{
			return x.ToUniversalTime() > y.ToUniversalTime() ? x : y;
		}

		/// <summary>
		/// Returns maximum datetime, or based in null value it returns min possible value.
		/// </summary>
		/// <param name="x"><see cref="DateTime"/> instance.</param>
		/// <param name="y"><see cref="DateTime"/> instance.</param>
		/// <returns><see cref="DateTime"/> latest.</returns>
		public static DateTime Max(DateTime? x, DateTime? y)
		{
			// Null is treated as the earliest possible date so the other argument wins; both null
			// gives MinValue.
			DateTime xDateTime = x ?? DateTime.MinValue;
			DateTime yDateTime = y ?? DateTime.MinValue;
			return Max(xDateTime, yDateTime);
		}

		public static DateTime FromString(string value)
		{
			// A numeric string is read as DateTime.ToBinary output, which keeps the kind; anything
			// else is parsed with invariant culture.
			if (!long.TryParse(value, out long ticks))
			{
				return DateTime.Parse(value, CultureInfo.InvariantCulture);
			}

			return DateTime.FromBinary(ticks);
		}

		/// <summary>
		/// Converts DateTime value to Unix time with different unit options.
		/// </summary>
		/// <param name="value">C# DateTime.</param>
		/// <param name="unit">Unit of time to be used for Unix time conversion</param>
		/// <returns>Converted value.</returns>
		public static long ToUnixTime(this DateTime value, UnitTimeUnit unit = UnitTimeUnit.s)
		{
			var timeSpan = value.ToDateTimeSinceUnixEpoch();
			// Microseconds and nanoseconds scale the double millisecond total, so precision is
			// bounded by that double; an unknown unit falls back to seconds.
			double totalUnixTime = unit switch
			{
				UnitTimeUnit.s => timeSpan.TotalSeconds,
				UnitTimeUnit.ms => timeSpan.TotalMilliseconds,
				UnitTimeUnit.μs => timeSpan.TotalMilliseconds * 1000,
				UnitTimeUnit.ns => timeSpan.TotalMilliseconds * 1_000_000,
				_ => timeSpan.TotalSeconds
			};

			return (long)totalUnixTime;
		}

		/// <summary>
		/// Converts DateTime value to Unix time in seconds.
		/// </summary>
		/// <param name="source">C# DateTime.</param>
		/// <returns>Converted value.</returns>
		public static long ToUnixTimeSeconds(this DateTime source)
		{
			var difference = source.ToDateTimeSinceUnixEpoch();
			return (long)difference.TotalSeconds;
		}

		public static long ToUnixTime(this DateTimeOffset dateTimeOffset, UnitTimeUnit unit = UnitTimeUnit.s)
		{
			return ToUnixTime(dateTimeOffset.UtcDateTime, unit);
		}

		/// <summary>
		/// Converts DateTime value to TimeSpan with unix based Epoch time.
		/// </summary>
		/// <param name="value">Utc DateTime value.</param>
		/// <returns>DateTime TimeSpan from unix Epoch.</returns>
		public static TimeSpan ToDateTimeSinceUnixEpoch(this DateTime value)
		{
			// Unspecified values are treated as local time using the cached zone, except the Min
			// and Max extremes, which go through the stable conversion so the offset cannot push
			// them out of range.
			DateTime utcValue = value.Kind == DateTimeKind.Utc ? value :
				value.Kind == DateTimeKind.Unspecified && value > DateTime.MinValue && value < DateTime.MaxValue
					? DateTime.SpecifyKind(value.Subtract(LocalTimeZone.GetUtcOffset(value)), DateTimeKind.Utc)
					: value.ToStableUniversalTime();

			return utcValue.Subtract(UnixEpochDateTimeUtc);
		}

		/// <summary>
		/// Returns stable <see cref="DateTimeKind.Utc"/> of value.
		/// <see cref="DateTime.MinValue"/> is returned as its <see cref="DateTimeKind.Utc"/> counterpart.
		/// </summary>
		public static DateTime ToStableUniversalTime(this DateTime source)
		{
			// MinValue is mapped directly because converting it from local time can shift it out
			// of range.
			return source.Kind == DateTimeKind.Utc ? source : source == DateTime.MinValue ? MinDateTimeUtc : source.ToUniversalTime();
		}

		public static DateTime? ToSpDateTimeLocal(this DateTime? source)
		{
			return source?.ToSpDateTimeLocal();
		}

		/// <summary>
		/// Transformation for SQL server
		/// Handles the unexpected behaviors of using DateTime in SPs with SqlDateTime
		/// </summary>
		/// <param name="source">DateTime to be normalized</param>
		/// <returns>DateTime normalized</returns>
		public static DateTime? ToSpDateTimeLocal(this DateTime source)
		{
			// Default input maps to null; values outside the SQL datetime range are clamped to its
			// bounds.
			if (!source.Equals(default(DateTime)))
			{
				return source < System.Data.SqlTypes.SqlDateTime.MinValue.Value
					? System.Data.SqlTypes.SqlDateTime.MinValue.Value
					: (source > System.Data.SqlTypes.SqlDateTime.MaxValue.Value
						? System.Data.SqlTypes.SqlDateTime.MaxValue.Value
						: source.ToUserDefinedDateTime());
			}

			return default;
		}

		private static DateTime ToUserDefinedDateTime(this DateTime source)
		{
			if (source.Kind != DateTimeKind.Local)
			{
				source = source.ToLocalTime();
			}

			// The local time is returned with unspecified kind; with +02:00, 10:00 UTC becomes
			// 12:00.
			var result = DateTime.SpecifyKind(source, DateTimeKind.Unspecified);
			return result;
		}

		/// <summary>
		/// Returns all elapsed specified datetime ticks.
		/// </summary>
		/// <param name="source">DateTime to be evaluated</param>
		/// <returns>TimeSpan new instance</returns>
		public static TimeSpan ToTimeSpan(this DateTime source)
		{
			return TimeSpan.FromTicks(source.ToUniversalTime().Ticks);
		}

		/// <summary>
		/// Returns the datetime truncated to the specified timespan.
		/// </summary>
		/// <param name="source">DateTime to be truncated</param>
		/// <param name="timeSpan">TimeSpan for the truncation</param>
		/// <returns>DateTime truncated</returns>
		public static DateTime Truncate(this DateTime source, TimeSpan timeSpan)
		{
			// Zero span is returned unchanged to avoid a modulo by zero; the extremes are returned
			// unchanged too.
			if (timeSpan == new TimeSpan(0)
			    || source == DateTime.MinValue
			    || source == DateTime.MaxValue)
			{
				return source;
			}

			// For example a 15-minute span turns 12:34:23 into 12:30:00.
			return source.AddTicks(-(source.Ticks % timeSpan.Ticks));
		}

		public static DateTime SubtractDays(this DateTime source, int value)
		{
			// Builds whole hours from days, so value times 24 must fit in an int.
			return source.Subtract(new TimeSpan(24 * value, 0, 0));
		}

		public static DateTime SubtractHours(this DateTime source, int value)
		{
			return source.Subtract(new TimeSpan(value, 0, 0));
		}

		public static DateTime SubtractMilliseconds(this DateTime source, int value)
		{
			return source.Subtract(new TimeSpan(0, 0, 0, 0, value));
		}

		public static DateTime SubtractMinutes(this DateTime source, int value)
		{
			return source.Subtract(new TimeSpan(0, 0, value, 0));
		}

		public static DateTime SubtractSeconds(this DateTime source, int value)
		{
			return source.Subtract(new TimeSpan(0, 0, 0, value));
		}

		public static DateTime SubtractTicks(this DateTime source, long value)
		{
			return source.Subtract(new TimeSpan(value));
		}

		public static bool IsValid(this DateTime source)
		{
			// Default and MinValue are equal, so this rejects only MinValue and MaxValue.
			return !source.Equals(default(DateTime))
				&& !source.Equals(DateTime.MinValue)
				&& !source.Equals(DateTime.MaxValue);
		}

		public static string ToStringLog(this DateTime value)
		{
			return value.Equals(default(DateTime)) ? "empty" : value.ToStringLocal();
		}

		public static string ToStringDateTimeMs(this DateTime value)
		{
			// Fixed layout "yyyy-MM-dd HH:mm:ss.fff", 23 chars, written without culture
			// formatting.
			var chars = new char[23];
			Write4Chars(chars, 0, value.Year);
			chars[4] = '-';
			Write2Chars(chars, 5, value.Month);
			chars[7] = '-';
			Write2Chars(chars, 8, value.Day);
			chars[10] = ' ';
			Write2Chars(chars, 11, value.Hour);
			chars[13] = ':';
			Write2Chars(chars, 14, value.Minute);
			chars[16] = ':';
			Write2Chars(chars, 17, value.Second);
			chars[19] = '.';
			Write3Chars(chars, 20, value.Millisecond);
			return new string(chars);
		}

		public static string ToStringFileNameMs(this DateTime value)
		{
			// Layout "yyyyMMdd_HHmmss_fff", 19 chars, with no characters that are invalid in file
			// names.
			var chars = new char[19];
			Write4Chars(chars, 0, value.Year);
			Write2Chars(chars, 4, value.Month);
			Write2Chars(chars, 6, value.Day);
			chars[8] = '_';
			Write2Chars(chars, 9, value.Hour);
			Write2Chars(chars, 11, value.Minute);
			Write2Chars(chars, 13, value.Second);
			chars[15] = '_';
			Write3Chars(chars, 16, value.Millisecond);
			return new string(chars);
		}

		public static string ToStringTimeMs(this DateTime value)
		{
			var chars = new char[12];
			Write2Chars(chars, 0, value.Hour);
			chars[2] = ':';
			Write2Chars(chars, 3, value.Minute);
			chars[5] = ':';
			Write2Chars(chars, 6, value.Second);
			chars[8] = '.';
			Write3Chars(chars, 9, value.Millisecond);
			return new string(chars);
		}

		public static string ToStringDate(this DateTime value)
		{
			var chars = new char[10];
			Write4Chars(chars, 0, value.Year);
			chars[4] = '-';
			Write2Chars(chars, 5, value.Month);
			chars[7] = '-';
			Write2Chars(chars, 8, value.Day);
			return new string(chars);
		}

		public static string ToStringTime(this DateTime value)
		{
			var chars = new char[8];
			Write2Chars(chars, 0, value.Hour);
			chars[2] = ':';
			Write2Chars(chars, 3, value.Minute);
			chars[5] = ':';
			Write2Chars(chars, 6, value.Second);
			return new string(chars);
		}

		/// <summary>
		/// Returns "2007-07-05T13:21:55.000Z".
		/// </summary>
		/// <param name="time"><see cref="DateTime"/> instance.</param>
		public static string ToStringUtc(this DateTime? time)
		{
			return time?.ToStringUtc();
		}

		/// <summary>
		/// Returns "2007-07-05T13:21:55.000Z".
		/// </summary>
		/// <param name="time"><see cref="DateTime"/> instance.</param>
		public static string ToStringUtc(this DateTime time)
		{
			// Unspecified kind is treated as local by ToUniversalTime.
			var timeUtc = time.ToUniversalTime();
			var chars = new char[24];
			Write4Chars(chars, 0, timeUtc.Year);
			chars[4] = '-';
			Write2Chars(chars, 5, timeUtc.Month);
			chars[7] = '-';
			Write2Chars(chars, 8, timeUtc.Day);
			chars[10] = 'T';
			Write2Chars(chars, 11, timeUtc.Hour);
			chars[13] = ':';
			Write2Chars(chars, 14, timeUtc.Minute);
			chars[16] = ':';
			Write2Chars(chars, 17, timeUtc.Second);
			chars[19] = '.';
			Write3Chars(chars, 20, timeUtc.Millisecond);
			chars[23] = 'Z';
			return new string(chars);
		}

		/// <summary>
		/// Returns "2007-07-05T13:21:55".
		/// </summary>
		/// <param name="time"><see cref="DateTime"/> instance.</param>
		public static string ToStringLocal(this DateTime? time)
		{
			return time?.ToStringLocal();
		}

		/// <summary>
		/// Returns "2007-07-05T13:21:55".
		/// </summary>
		/// <param name="time"><see cref="DateTime"/> instance.</param>
		public static string ToStringLocal(this DateTime time)
		{
			var timeLocal = time.ToLocalTime();
			var chars = new char[19];
			Write4Chars(chars, 0, timeLocal.Year);
			chars[4] = '-';
			Write2Chars(chars, 5, timeLocal.Month);
			chars[7] = '-';
			Write2Chars(chars, 8, timeLocal.Day);
			chars[10] = 'T';
			Write2Chars(chars, 11, timeLocal.Hour);
			chars[13] = ':';
			Write2Chars(chars, 14, timeLocal.Minute);
			chars[16] = ':';
			Write2Chars(chars, 17, timeLocal.Second);
			return new string(chars);
		}

		/// <summary>
		/// Returns "2007-07-05T13:21:55.000".
		/// </summary>
		/// <param name="time"><see cref="DateTime"/> instance.</param>
		public static string ToStringLocalMs(this DateTime time)
		{
			var timeUtc = time.ToLocalTime();
			var chars = new char[23];
			Write4Chars(chars, 0, timeUtc.Year);
			chars[4] = '-';
			Write2Chars(chars, 5, timeUtc.Month);
			chars[7] = '-';
			Write2Chars(chars, 8, timeUtc.Day);
			chars[10] = 'T';
			Write2Chars(chars, 11, timeUtc.Hour);
			chars[13] = ':';
			Write2Chars(chars, 14, timeUtc.Minute);
			chars[16] = ':';
			Write2Chars(chars, 17, timeUtc.Second);
			chars[19] = '.';
			Write3Chars(chars, 20, timeUtc.Millisecond);
			return new string(chars);
		}

		public static string ToSqlStringLocal(this DateTime? time)
		{
			if (!time.HasValue)
			{
				return "NULL";
			}

			return time.Value.ToSqlStringLocal();
		}

		public static string ToSqlStringLocal(this DateTime time)
		{
			if (!IsValid(time))
			{
				return "NULL";
			}

			var timeLocal = time.ToLocalTime();
			// Quoted literal "'yyyy-MM-ddTHH:mm:ss'", 21 chars; milliseconds are dropped.
			var chars = new char[21];
			chars[0] = '\'';
			Write4Chars(chars, 1, timeLocal.Year);
			chars[5] = '-';
			Write2Chars(chars, 6, timeLocal.Month);
			chars[8] = '-';
			Write2Chars(chars, 9, timeLocal.Day);
			chars[11] = 'T';
			Write2Chars(chars, 12, timeLocal.Hour);
			chars[14] = ':';
			Write2Chars(chars, 15, timeLocal.Minute);
			chars[17] = ':';
			Write2Chars(chars, 18, timeLocal.Second);
			chars[20] = '\'';
			return new string(chars);
		}

		public static string ToSqlStringUtc(this DateTime time)
		{
			if (!IsValid(time))
			{
				return "NULL";
			}

			var timeLocal = time.ToUniversalTime();
			var chars = new char[21];
			chars[0] = '\'';
			Write4Chars(chars, 1, timeLocal.Year);
			chars[5] = '-';
			Write2Chars(chars, 6, timeLocal.Month);
			chars[8] = '-';
			Write2Chars(chars, 9, timeLocal.Day);
			chars[11] = 'T';
			Write2Chars(chars, 12, timeLocal.Hour);
			chars[14] = ':';
			Write2Chars(chars, 15, timeLocal.Minute);
			chars[17] = ':';
			Write2Chars(chars, 18, timeLocal.Second);
			chars[20] = '\'';
			return new string(chars);
		}

		public static string ToStringLanguage(this DateTime time, string culture)
		{
			// Date and time patterns come from the culture and are padded to two-digit fields.
			return time <= DateTime.MinValue
				? string.Empty
				: $"{time.ToString(GetDateFormat(culture))} {time.ToString(GetTimeFormat(culture))}";
		}

		/// <summary>
		/// Rounds the dateTime value to the previous nearest given period value.
		/// E.g.
		/// periodSeconds=60 => 2014-06-05 12:34:23.010 will round to 2014-06-05 12:34:00.000
		/// periodSeconds=10 => 2014-06-05 12:34:23.010 will round to 2014-06-05 12:34:20.000.
		/// </summary>
		/// <param name="dateTime"><see cref="DateTime"/></param>
		/// <param name="periodSeconds"><see cref="int"/></param>
		public static DateTime RoundToPeriod(this DateTime dateTime, int periodSeconds)
		{
			// Integer division drops the remainder, so the result is always at or before the
			// input; the period must be positive or DivRem throws.
			var period = periodSeconds * TimeSpan.TicksPerSecond;
			var ratio = Math.DivRem(dateTime.Ticks, period, out _);
			var result = new DateTime(ratio * period, dateTime.Kind);
			return result;
		}

		/// <summary>
		/// Rounds the dateTime value up to the next nearest given period value.
		/// E.g.
		/// pediodSeconds=60 => 2014-06-05 12:34:23.010 will round to 2014-06-05 12:35:00.000
		/// pediodSeconds=10 => 2014-06-05 12:34:23.010 will round to 2014-06-05 12:34:30.000.
		/// </summary>
		/// <param name="dateTime"><see cref="DateTime"/></param>
		/// <param name="pediodSeconds"><see cref="int"/></param>
		public static DateTime RoundUpToPeriod(this DateTime dateTime, int pediodSeconds)
		{
			var period = pediodSeconds * TimeSpan.TicksPerSecond;
			var modTicks = dateTime.Ticks % period;
			// An exact multiple is left unchanged; otherwise it moves forward by the remainder to
			// the next boundary.
			var delta = modTicks != 0 ? period - modTicks : 0;
			var result = new DateTime(dateTime.Ticks + delta, dateTime.Kind);
			return result;
		}

		/// <summary>
		/// Milliseconds until the next run at midnight plus offset, then every interval after it,
		/// plus tolerance.
		/// </summary>
		public static int GetDelay(this DateTime value, int interval, int offset, int tolerance)
		{
			var startTimeToday = value.Date.AddMilliseconds(offset);
			int delayMs;
			if (startTimeToday > value)
			{
				//Start time is later today
				delayMs = (int)(startTimeToday - value).TotalMilliseconds + tolerance;
			}
			else
			{
				//Start time was earlier today
				//In mod operations result has same sign as dividend, so add modulo to ensure non-negative result
				delayMs = (int)(startTimeToday.AddMilliseconds(interval) - value).TotalMilliseconds + tolerance;
				if (delayMs < 0)
				{
					// Brings a negative delay into 1..interval; for example -2500 with interval
					// 1000 gives -500 plus 1000, which is 500.
					delayMs = (delayMs % interval) + interval;
					if (delayMs < 1)
					{
						delayMs += interval;
					}
				}
			}

			var nextRun = value.AddMilliseconds(delayMs);
			var timeSpan = nextRun - value;
			var delay = (int)timeSpan.TotalMilliseconds;
			return delay;
		}

		/// <summary>
		/// Writes two digits without padding checks; values 0 to 99 only.
		/// </summary>
		public static void Write2Chars(char[] chars, int offset, int value)
		{
			chars[offset] = Digit(value / 10);
			chars[offset + 1] = Digit(value % 10);
		}

		public static void Write3Chars(char[] chars, int offset, int value)
		{
			chars[offset] = Digit(value / 100);
			chars[offset + 1] = Digit(value / 10 % 10);
			chars[offset + 2] = Digit(value % 10);
		}

		public static void Write4Chars(char[] chars, int offset, int value)
		{
			// Years past 9999 cannot occur, so four digits always suffice.
			chars[offset] = Digit(value / 1000);
			chars[offset + 1] = Digit(value / 100 % 10);
			chars[offset + 2] = Digit(value / 10 % 10);
			chars[offset + 3] = Digit(value % 10);
		}

		private static char Digit(int value)
		{
			return (char)(value + '0');
		}

		private static string GetDateFormat(string culture)
		{
			return NormalizeDatePattern(GetDateTimeFormat(culture).ShortDatePattern);
		}

		private static string GetTimeFormat(string culture)
		{
			return NormalizeTimePattern(GetDateTimeFormat(culture).LongTimePattern);
		}

		private static string NormalizeDatePattern(string pattern)
		{
			// Patterns shorter than 10 chars get two-digit month and day, for example "M/d/yyyy"
			// becomes "MM/dd/yyyy".
			return pattern.Length >= 10 ? pattern : pattern.Replace("M", "MM").Replace("d", "dd");
		}

		private static string NormalizeTimePattern(string pattern)
		{
			// Forces two-digit 12-hour hours and keeps the rest of the pattern, including any AM/PM
			// designator.
			return pattern.Replace("h", "hh");
		}

		private static DateTimeFormatInfo GetDateTimeFormat(string culture)
		{
			return CultureInfo.GetCultureInfo(culture).DateTimeFormat;
		}
	}
}
