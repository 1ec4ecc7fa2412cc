using System;
using System.Collections.Generic;
using System.Linq;
using Braroro.Elvovia.TC.Libs.Abstractions;
using Braroro.Elvovia.TC.Libs.Abstractions.Config;
using Braroro.Elvovia.TC.Libs.Abstractions.Util;

namespace Braroro.Elvovia.TC.Omnia.DataLakeAdapter.Config
{
    /// <summary>
    /// Bound from the "TaskAlignment" section; unlike the other tasks it carries fixed daily times
    /// instead of a send checkpoint.
    /// </summary>
    [ConfigSection("TaskAlignment")]
    public class TaskAlignmentConfig : ITaskAlignmentConfig
    {
        /// <summary>
        /// Enable/Disable Task
        /// </summary>
        public bool Enabled { get; set; }

        /// <summary>
        /// Time of the day at which Alignment is performed
        /// </summary>
        public TimerOptions TimerInterval { get; set; }

        /// <summary>
        /// Outcoming Exchange where messages are inserted
        /// </summary>
        public string OutcomingQueue { get; set; }

        /// <summary>
        /// Recovery Time Interval
        /// </summary>
        public int RecoveryTimerInterval { get; set; }

        /// <summary>
        /// Time to send Date Format
        /// </summary>
        public string TimeToSendFormat { get; set; }

        /// <summary>
        /// Passed through as configured; this class does not interpret it.
        /// </summary>
        public string GeoInfoProjection { get; set; }

        /// <summary>
        /// List of alignment clock.
        /// </summary>
        public List<TimeSpan> AlignmentTime { get; set; }

        /// <summary>
        /// Number of days to send from CheckPoint
        /// </summary>
        public int DaysToSend { get; set; }
       
        /// <summary>
        /// Getter of alignment clock.
        /// </summary>
        public List<DateTime> ClockToSend {
            // Each read rebuilds the list from Clock.Now, so two reads straddling a due time can
            // differ; AlignmentTime must not be null or Any() throws.
            get {
                // Sorting before Distinct keeps the result ascending; duplicate entries collapse
                // to one clock.
                if (AlignmentTime.Any()) {
                    return AlignmentTime.OrderBy(time => time)
                        .Distinct()
                        .Select(time => GetClock(time)).ToList();
                }
                // With no configured times, GetClock(null) yields midnight of the current day,
                // because the null comparison below is false and never advances the date.
                return new List<DateTime> { GetClock(null) };
            }
        }

        /// <summary>
        /// Gets clock for specific time
        /// </summary>
        /// <param name="time"></param>
        /// <returns></returns>
        private static DateTime GetClock(TimeSpan? time) {
            // Clock.Now is read once so the date and the comparison use the same instant.
            var now = Clock.Now;
            // A time at or within one minute of now rolls to tomorrow, so a run is never scheduled
            // for a moment already passed. Example: at 10:59:30, 11:00 is within the minute and
            // becomes tomorrow 11:00, while 11:01 stays today.
            if (time <= now.AddMinutes(1).TimeOfDay) {
                now = now.AddDays(1);
            }
            // Milliseconds and days in the TimeSpan are dropped; a TimeSpan of 25:00 keeps only
            // Hours = 1, so it maps to 01:00.
            return new DateTime(now.Year, now.Month, now.Day, time?.Hours ?? 0, time?.Minutes ?? 0, time?.Seconds ?? 0);
        }
    }

    /// <summary>
    /// Bound from the "TaskMeasurement" section; adds a default class name and a checkpoint to the
    /// base task settings.
    /// </summary>
    [ConfigSection("TaskMeasurement")]
    public class TaskMeasurementConfig : ITaskMeasurementConfig
    {
        /// <summary>
        /// Enable/Disable Task
        /// </summary>
        public bool Enabled { get; set; }

        /// <summary>
        /// Execution Time Interval Options
        /// </summary>
        public TimerOptions TimerInterval { get; set; }

        /// <summary>
        /// Outcoming Exchange where messages are inserted
        /// </summary>
        public string OutcomingQueue { get; set; }

        /// <summary>
        /// Time Interval after which, once restored the service, sends measurements not sent
        /// </summary>
        public int RecoveryTimerInterval { get; set; }

        /// <summary>
        /// Time to send Date Format
        /// </summary>
        public string TimeToSendFormat { get; set; }

        /// <summary>
        /// Class Name Default (attribute of MescurementMessage)
        /// </summary>
        public string ClassNameDefault { get; set; }

        /// <summary>
        /// SaveDate of Check point after sent
        /// </summary>
        public CheckPointOfSent CheckPointOfSent { get; set; }

        /// <summary>
        /// Number of days to send from CheckPoint
        /// </summary>
        public int DaysToSend { get; set; }
    }

    /// <summary>
    /// Bound from the "TaskStatus" section; same settings as measurement except the class name.
    /// </summary>
    [ConfigSection("TaskStatus")]
    public class TaskStatusConfig : ITaskStatusConfig
    {
        /// <summary>
        /// Enable/Disable Task
        /// </summary>
        public bool Enabled { get; set; }

        /// <summary>
        /// Execution Time Interval Options
        /// </summary>
        public TimerOptions TimerInterval { get; set; }

        /// <summary>
        /// Outcoming Exchange where messages are inserted
        /// </summary>
        public string OutcomingQueue { get; set; }

        /// <summary>
        /// Time Interval after which, once restored the service, sends measurements not sent
        /// </summary>
        public int RecoveryTimerInterval { get; set; }

        /// <summary>
        /// Time to send Date Format
        /// </summary>
        public string TimeToSendFormat { get; set; }

        /// <summary>
        /// SaveDate of Check point after sent
        /// </summary>
        public CheckPointOfSent CheckPointOfSent { get; set; }

        /// <summary>
        /// Number of days to send from CheckPoint
        /// </summary>
        public int DaysToSend { get; set; }
    }


    /// <summary>
    /// Settings common to every task; implementations expose setters so binding can fill them,
    /// while consumers only read.
    /// </summary>
    public interface ITaskBaseConfig
    {
        /// <summary>
        /// Enable/Disable Task
        /// </summary>
        bool Enabled { get; }

        /// <summary>
        /// Execution Time Interval Options
        /// </summary>
        TimerOptions TimerInterval { get; }

        /// <summary>
        /// Outcoming Exchange where messages are inserted
        /// </summary>
        string OutcomingQueue { get; }

        /// <summary>
        /// Time Interval after which, once restored the service, sends measurements not sent
        /// </summary>
        int RecoveryTimerInterval { get; }

        /// <summary>
        /// Time to send Date Format
        /// </summary>
        string TimeToSendFormat { get; }

        /// <summary>
        /// Number of days to send from CheckPoint
        /// </summary>
        int DaysToSend { get; }
    }
    /// <summary>
    /// Measurement tasks resume from the checkpoint described by CheckPointOfSent.
    /// </summary>
    public interface ITaskMeasurementConfig : ITaskBaseConfig
    {
        /// <summary>
        /// Class Name Default (attribute of MescurementMessage)
        /// </summary>
        string ClassNameDefault { get; }

        /// <summary>
        /// SaveDate of Check point after sent
        /// </summary>
        CheckPointOfSent CheckPointOfSent { get; }
    }
    /// <summary>
    /// Alignment tasks schedule by ClockToSend, which is derived from AlignmentTime.
    /// </summary>
    public interface ITaskAlignmentConfig : ITaskBaseConfig
    {
        /// <summary>
        /// Passed through unchanged by the config.
        /// </summary>
        string GeoInfoProjection { get; }

        /// <summary>
        /// List of alignment times.
        /// </summary>
        List<TimeSpan> AlignmentTime { get; }

        /// <summary>
        /// List of alignment clock.
        /// </summary>
        List<DateTime> ClockToSend { get; }
    }

    /// <summary>
    /// Status tasks resume from their own checkpoint.
    /// </summary>
    public interface ITaskStatusConfig : ITaskBaseConfig
    {
        /// <summary>
        /// SaveDate of Check point after sent
        /// </summary>
        CheckPointOfSent CheckPointOfSent { get; }
    }

    /// <summary>
    /// Settings for a service that both consumes from IncomingQueue and publishes to
    /// OutcomingQueue.
    /// </summary>
    public interface IServiceConfig
    {
        bool Enabled { get; }

        /// <summary>
        /// Outcoming Exchange where messages are inserted
        /// </summary>
        string OutcomingQueue { get; }

        /// <summary>
        /// Incoming Exchange where messages are inserted
        /// </summary>
        string IncomingQueue { get; }
    }

    /// <summary>
    /// Describes where the last sent time is stored: the source, the field holding it, and the
    /// format used to parse it.
    /// </summary>
    public interface ICheckPointOfSent
    {
        string Source { get; }

        string FieldLastSentTime { get; }

        string FormatLastSentTime { get; }
    }
}
