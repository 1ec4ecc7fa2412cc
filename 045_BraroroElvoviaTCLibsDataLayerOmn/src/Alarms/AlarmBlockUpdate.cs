/*
 * Marks one alarm instance row as blocked and records who blocked it, taking the user from
 * LockUserId and the row from AlarmInstanceID. Both values are written into the SQL text.
 */
using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataAccess.SqlServerClient;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Alarms
{
    public class AlarmBlockUpdate : CommandBase<AlarmBlockDto>, IUpdateCommand<AlarmBlockDto>, IAlarmUpdate
    {
        public AlarmBlockUpdate(ISqlServerLink link) : base(link) {
            this.link.Database = "Omnia";
        }
        public string Table { get; set; }

        protected override string GetExecuteQuery(AlarmBlockDto dto)
        {
            // Controller rows are matched on the {0}AlarmID column and other tables on
            // {0}AlarmInstanceID, and both receive the instance id.
            return base.GetExecuteQuery(
                Table.Equals("Controller") ?
    @"UPDATE D_{0}Alarms 
             SET Blocked = 1, BlockedUserID = {1} 
             WHERE {0}AlarmID = {2}"
            :
    @"UPDATE D_{0}Alarms 
             SET Blocked = 1, BlockedUserID = {1} 
             WHERE {0}AlarmInstanceID = {2}"
             , Table, dto.LockUserId, dto.AlarmInstanceID);
        }
    }
}
