/*
 * One alarm entry: time, service level, description, creator and free-text details, all settable
 * with no validation.
 */
namespace Braroro.Elvovia.TC.Libs.DataModels
{
    using System;

    [Serializable]
    public class NotificationAlarmItem
    {
        public DateTime Time { get; set; }

        public string ServiceLevel { get; set; }

        public string Description { get; set; }

        public string CreatedBy { get; set; }

        public string Details { get; set; }
    }
}
