/*
 * Marks one alarm instance as acknowledged by a user in the Omnia database. It builds an UPDATE
 * whose table and key column names come from the DTO's Table value, while the two ids are passed
 * as parameters.
 */
using System;
using System.Linq;
using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataAccess.SqlServerClient;
using System.Data;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Alarms
{
    public class AckAlarmCmd : CommandBase<AckAlarmCmdDto>
    {
        public AckAlarmCmd(ISqlServerLink link) : base(link)
        {
            this.link.Database = "Omnia";
        }

        protected override string GetExecuteQuery(AckAlarmCmdDto dto)
        {
            // Table is placed directly in the SQL text, so it may hold only letters, digits and
            // underscores. A null Table skips this check and gives D_Alarms and AlarmInstanceId.
            if (dto.Table != null && !dto.Table.All(c => char.IsLetterOrDigit(c) || c == '_'))
                throw new ArgumentException("Invalid table name.", nameof(dto));

            link.CommandType = CommandType.Text;            
            link.AddParameter("alarmInstanceId", dto.AlarmInstanceID);
            link.AddParameter("ackUserId", dto.AckUserId);

            // With Table set to Road, the statement updates D_RoadAlarms and filters on
            // RoadAlarmInstanceId.
            return $@"UPDATE D_{dto.Table}Alarms 
                SET Acknowledged = 1, AcknowledgedUserID = @ackUserId
                WHERE {dto.Table}AlarmInstanceId = @alarmInstanceId";
        }
    }
}
