using System;

namespace Braroro.Elvovia.TC.Libs.DataModels.WonderwareAdapter
{
    /// <summary>
    /// Describes one tunnel alarm definition. The Blocked, Visible and Suppressed flags are stored
    /// independently of each other. The severity, alarm type, tunnel type and hysteresis are
    /// optional and stay null when they are not set.
    /// </summary>
    public class TunnelAlarm
    {
        /// <summary>
        /// Gets or sets Tunnel Alarm identifier
        /// </summary>
        public int TunnelAlarmID { get; set; }

        /// <summary>
        /// Gets or sets the unique Tunnel Alarm code
        /// </summary>
        public string AlarmCode { get; set; }

        /// <summary>
        /// Gets or sets a textual description allowing to identify the Tunnel Alarm
        /// </summary>
        public string AlarmDescription { get; set; }

        /// <summary>
        /// Gets or sets if the Alarm is blocked
        /// </summary>
        public bool Blocked { get; set; }

        /// <summary>
        /// Gets or sets if the Alarm is visible
        /// </summary>
        public bool Visible { get; set; }

        /// <summary>
        /// Gets or sets if the Alarm is suppressed
        /// </summary>
        public bool Suppressed { get; set; }

        /// <summary>
        /// Gets or sets Alarm Severity identifier
        /// </summary>
        public int? AlarmSeverityID { get; set; }

        /// <summary>
        /// Gets or sets Tunnel Alarm Type identifier
        /// </summary>
        public int? TunnelAlarmTypeID { get; set; }

        /// <summary>
        /// Gets or sets Tunnel Type identifier
        /// </summary>
        public int? TunnelTypeID { get; set; }

        /// <summary>
        /// Gets or sets hysteresis in case there are optical detection steps for the alarm
        /// </summary>
        public int? Hysteresis { get; set; }
    }
}
