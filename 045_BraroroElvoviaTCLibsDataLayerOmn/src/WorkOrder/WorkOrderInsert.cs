/*
 * Builds the SQL INSERT for one work order in the Omnia database. The target table
 * D_{Table}AlarmsWorkOrder and the {Table}Id column both come from dto.Table. The three string
 * fields are sent as parameters with null replaced by an empty string. The integers and the report
 * date are formatted straight into the text, which then passes through the base class's
 * GetExecuteQuery.
 */
using Braroro.Elvovia.TC.Libs.Abstractions.Extensions;
using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataAccess.SqlServerClient;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.WorkOrder
{
    public class WorkOrderInsert : CommandBase<WorkOrderDto>, IInsertCommand<WorkOrderDto>
    {
        public WorkOrderInsert(ISqlServerLink link) : base(link)
        {
            this.link.Database = "Omnia";
        }

        protected override string GetExecuteQuery(WorkOrderDto dto)
        {
            // Null strings become '' here, so these columns never receive NULL from this command.
            link.AddParameter("@workOrderType", dto.WorkOrderType ?? string.Empty);
            link.AddParameter("@description", dto.Description ?? string.Empty);
            link.AddParameter("@workOrderCode", dto.WorkOrderCode ?? string.Empty);

            // Example: Table "Detector" with Id 17 yields INSERT INTO D_DetectorAlarmsWorkOrder
            // (..., DetectorId, ...) VALUES (..., 17, ...). A null Table yields D_AlarmsWorkOrder
            // and a plain Id column.
            var query = $@" 
            INSERT INTO D_{dto.Table}AlarmsWorkOrder
            (
                 WorkOrderType
                ,{dto.Table}Id
                ,AlarmIstanceId
                ,Priority
                ,Description
                ,WorkOrderCode
                ,ReportDate
            )
            VALUES
            (
                @workOrderType
                ,{dto.Id}
                ,{dto.AlarmIstanceId}
                ,{dto.Priority}
                ,@description
                ,@workOrderCode
                ,{dto.ReportDate.ToSqlStringLocal()}
            )
            ";

            return base.GetExecuteQuery(query);
        }
    }
}
