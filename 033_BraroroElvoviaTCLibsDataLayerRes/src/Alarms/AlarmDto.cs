/*
 * JSON shape of one alarm sent to the REST service; AlarmMappings fills the times with UTC text
 * and gives the parameters their 1-based order.
 */
using System.Collections.Generic;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Rest.Alarms
{
    public class AlarmDto
    {
        public string GUID { get; set; }

        public string Severity { get; set; }

        public string Type { get; set; }

        public string Code { get; set; }

        public string StartTime { get; set; }

        public string UpdateTime { get; set; }

        public string EndTime { get; set; }

        public string Description { get; set; }

        public List<AlarmParameterDto> AlarmParameters { get; set; }

        public bool Acknowledged { get; set; }

        public bool Blocked { get; set; }
    }
}
