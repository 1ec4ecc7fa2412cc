/*
 * Alarm DTO extended with the alarm type's service-request and reserved flags and the instance's
 * repeat count.
 */
using Braroro.Elvovia.TC.Libs.DataLayer.Omnia;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Alarms
{
    public class AlarmGetCreateServiceRequestDto : AlarmDto
    {
        public bool GenerateServiceRequest { get; set; }

        public bool Reserved { get; set; }

        public int AlarmCount { get; set; }
    }
}
