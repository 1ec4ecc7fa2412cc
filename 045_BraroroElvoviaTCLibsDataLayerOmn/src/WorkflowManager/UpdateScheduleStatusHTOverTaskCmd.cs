/*
 * Updates the schedule of an HTOver task through a stored procedure in the Omnia database. The
 * DTO's InstanceId is passed as the task instance ID, together with the scheduled time and the
 * request JSON. It mirrors the workflow command but targets the task procedure.
 */
using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataAccess.SqlServerClient;
using Braroro.Elvovia.TC.Libs.DataLayer.Omnia.WorkflowManager.Dto;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.WorkflowManager
{
    public class UpdateScheduleStatusHTOverTaskCmd : CommandBase<ScheduleHTOverTaskDto>
    {
        public UpdateScheduleStatusHTOverTaskCmd(ISqlServerLink link) : base(link)
        {
            this.link.Database = "Omnia";
        }

        protected override string GetExecuteQuery(ScheduleHTOverTaskDto dto)
        {
            link.CommandType = System.Data.CommandType.StoredProcedure;
            link.AddParameter("@taskInstanceId", dto.InstanceId);
            link.AddParameter("@scheduledHTOverTime", dto.ScheduledHTOverTime);
            link.AddParameter("@scheduledHTOverRequestJSON", dto.ScheduledHTOverRequestJSON);
            return "dbo.WM_UpdateScheduleStatusHTOverTask";
        }
    }
}
