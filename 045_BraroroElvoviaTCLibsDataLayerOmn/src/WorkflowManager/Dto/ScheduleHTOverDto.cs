/*
 * Base data for scheduling an HTOver: the instance ID, the scheduled time and the request as JSON
 * text.
 */
using System;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.WorkflowManager.Dto
{
    public class ScheduleHTOverDto
    {
        public int InstanceId { get; set; }
        public DateTime ScheduledHTOverTime { get; set; }
        public string ScheduledHTOverRequestJSON { get; set; }
    }
}
