using System.Collections.Generic;

namespace Omnia.Server.Controllers.V3
{
    /// <summary>
    /// Alarm application model
    /// </summary>
    public class Alarm
    {
        /// <summary>
        /// The parameter list starts empty, so a new alarm carries no parameters until some are
        /// added.
        /// </summary>
        public Alarm()
        {
            AlarmParameters = new List<AlarmParameter>();
        }

        /// <summary>
        /// Gets or sets an unique identifier of the current alarm
        /// </summary>
        public string GUID { get; set; }

        /// <summary>
        /// Gets or sets the severety of the alarm (Critical, Warning)
        /// </summary>
        public string Severity { get; set; }

        /// <summary>
        /// Gets or sets the alarm type (open/close)
        /// </summary>
        public string Type { get; set; }

        /// <summary>
        /// Gets or sets the alarm code
        /// </summary>
        public string Code { get; set; }

        /// <summary>
        /// Gets or sets the alarm start time
        /// </summary>
        public string StartTime { get; set; }

        /// <summary>
        /// Gets or sets when alarm was updated
        /// </summary>
        public string UpdateTime { get; set; }

        /// <summary>
        /// Gets or sets the alarm end time
        /// </summary>
        public string EndTime { get; set; }

        /// <summary>
        /// Gets or sets the alarm description
        /// </summary>
        public string Description { get; set; }

        /// <summary>
        /// Gets or sets an Alarm parameters list
        /// </summary>
        public List<AlarmParameter> AlarmParameters { get; set; }

        /// <summary>
        /// Gets or sets an alarm aknowledge status
        /// </summary>
        public bool Acknowledged { get; set; }

        /// <summary>
        /// Gets or sets an alarm blocked status
        /// </summary>
        public bool Blocked { get; set; }

        public override bool Equals(object obj)
        {
          // The exact type check means an instance of a subclass never equals a plain Alarm.
          if (obj == null || this.GetType() != obj.GetType())
          {
            return false;
          }

          // Equality uses only Code and Description, so two alarms with different GUIDs or times
          // compare equal. A null Code or Description equals only another null.
          if (string.Equals(Code, ((Alarm)obj).Code) && string.Equals(Description, ((Alarm)obj).Description))
          {
              return true;
          }

          return false;
        }

        /// <summary>
        /// Hashing on Code alone keeps equal alarms in one bucket, since equal alarms always share
        /// a Code. A null Code hashes to 0.
        /// </summary>
        public override int GetHashCode()
        {
            return Code?.GetHashCode() ?? 0;
        }
    }
}
