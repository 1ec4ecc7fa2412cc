/*
 * Creates one alarm instance row that links an alarm definition (AlarmId) to an object (ObjId),
 * and returns the new instance id as a single row. The row starts with a count of 1, an empty note
 * and the server's current time. The description is bound as a parameter, while the ids and times
 * are written into the SQL text. Controller rows fill {0}ErrorID and output ControllerAlarmID, and
 * other tables fill {0}AlarmID and output {0}AlarmInstanceID.
 */
using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataAccess.SqlServerClient;
using System.Data;
using System.Globalization;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Alarms
{
    public class AlarmInstancesInsert : CommandBase<AlarmAllIdDto>, IInsertCommand<AlarmAllIdDto>, IAlarmInsert
    {
        public AlarmInstancesInsert(ISqlServerLink link) : base(link) {
            this.link.Database = "Omnia";
        }

        public string Table { get; set; }

        protected override string GetExecuteQuery(AlarmAllIdDto dto)
        {
            // A null description is stored as an empty string.
            link.AddParameter("@AlarmDescription", dto.AlarmDescription ?? string.Empty, SqlDbType.NVarChar);
            // AlarmTime is always written quoted in invariant yyyy-MM-ddTHH:mm:ss.fff form.
            // AlarmEndTime becomes the bare word NULL when it has no value, leaving the instance
            // open, and otherwise a quoted value in the same form. The OUTPUT clause captures the
            // generated instance id into a table variable so that the closing SELECT TOP 1 returns
            // it to the caller.
            return base.GetExecuteQuery(
                Table.Equals("Controller") ?
            @"DECLARE @AlarmInstances TABLE (AlarmInstanceID int)
            INSERT INTO D_{0}Alarms (
                {0}ErrorID, 
                {0}ID, 
                AlarmTime, 
                AlarmEndTime, 
                AlarmCount, 
                Description, 
                Note, 
                ServerTime
            )
            OUTPUT inserted.ControllerAlarmID INTO @AlarmInstances
            VALUES (
                {1}, 
                {2}, 
                '{3}',
                {4},
                1, 
                @AlarmDescription, 
                '', 
                GETDATE()
            )
            SELECT TOP 1 AlarmInstanceID FROM @AlarmInstances"
            :
            @"DECLARE @AlarmInstances TABLE (AlarmInstanceID int)
            INSERT INTO D_{0}Alarms (
                {0}AlarmID, 
                {0}ID, 
                AlarmTime, 
                AlarmEndTime, 
                AlarmCount, 
                Description, 
                Note, 
                ServerTime
            )
            OUTPUT inserted.{0}AlarmInstanceID INTO @AlarmInstances
            VALUES (
                {1}, 
                {2}, 
                '{3}',
                {4},
                1, 
                @AlarmDescription, 
                '', 
                GETDATE()
            )
            SELECT TOP 1 AlarmInstanceID FROM @AlarmInstances",
            Table, dto.AlarmId, dto.ObjId, dto.AlarmTime.ToString("yyyy-MM-ddTHH:mm:ss.fff", CultureInfo.InvariantCulture), !dto.AlarmEndTime.HasValue ? "NULL" : $"'{dto.AlarmEndTime.Value.ToString("yyyy-MM-ddTHH:mm:ss.fff", CultureInfo.InvariantCulture)}'");
        }
    }
}
