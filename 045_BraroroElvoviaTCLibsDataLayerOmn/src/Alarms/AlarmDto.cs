/*
 * Plain data carrier for an alarm. It holds the object identity, code, severity and type, a start
 * time and an optional end time, a description, parameters, acknowledged and blocked flags, and
 * the instance id that the update commands use to find the row.
 */
using Braroro.Elvovia.TC.Libs.DataLayer.Omnia;
using System;
using System.Collections.Generic;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Alarms
{
    public class AlarmDto : IAlarmDto
    {
        public string AssociatedAsset { get; set; }

        public string GUID { get; set; }

        public string Severity { get; set; }

        public string ObjAlarmType { get; set; }

        public string AlarmCode { get; set; }

        public DateTime AlarmTime { get; set; }

        public DateTime? AlarmEndTime { get; set; }

        public string AlarmDescription { get; set; }

        public List<AlarmParameterDto> AlarmParameters { get; set; }

        public bool Acknowledged { get; set; }

        public bool Blocked { get; set; }

        public int AlarmInstanceID { get; set; }

        public string ExternalId { get; set; }
    }
}
