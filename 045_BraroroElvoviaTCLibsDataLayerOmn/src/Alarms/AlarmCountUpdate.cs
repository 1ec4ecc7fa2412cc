/*
 * Records a repeat of an existing alarm instance by adding one to its AlarmCount and setting its
 * end time.
 */
using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataAccess.SqlServerClient;
using System.Data;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Alarms
{
    public class AlarmCountUpdate : CommandBase<AlarmDto>, IUpdateCommand<AlarmDto>, IAlarmUpdate
    {
        public AlarmCountUpdate(ISqlServerLink link) : base(link)
        {
            this.link.Database = "Omnia";
        }

        public string Table { get; set; }

        protected override string GetExecuteQuery(AlarmDto dto)
        {
            // The end time and instance id are bound as typed parameters, and the SQL reads them
            // by name rather than from the format arguments.
            link.AddParameter("@AlarmEndTime", dto.AlarmEndTime, SqlDbType.DateTime);
            link.AddParameter("@AlarmInstanceId", dto.AlarmInstanceID, SqlDbType.Int);
            // Controller rows are matched on {0}AlarmId and other tables on {0}AlarmInstanceId.
            // Each run adds one to each matched row, so a count of 1 becomes 2.
            return base.GetExecuteQuery(
                Table.Equals("Controller") ?
            @"UPDATE D_{0}Alarms 
            SET AlarmCount=AlarmCount+1, AlarmEndTime = @AlarmEndTime 
            WHERE {0}AlarmId = @AlarmInstanceId"
            :
            @"UPDATE D_{0}Alarms 
            SET AlarmCount=AlarmCount+1, AlarmEndTime = @AlarmEndTime 
            WHERE {0}AlarmInstanceId = @AlarmInstanceId"
            , Table, dto.AlarmEndTime?.ToLocalTime(), dto.AlarmInstanceID);
        }
    }
}
