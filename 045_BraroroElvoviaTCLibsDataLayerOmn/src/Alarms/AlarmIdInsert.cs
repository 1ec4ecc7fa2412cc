/*
 * Creates a new alarm definition for an object type and returns its id as a single one-column row.
 * For Controller it inserts into ControllerErrors and lets the table assign the id. For other
 * tables it computes the next id itself. The alarm type is found by matching its description
 * against ObjAlarmType.
 */
using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataAccess.SqlServerClient;
using System.Data;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Alarms
{
    public class AlarmIdInsert : CommandBase<AlarmAllIdDto>, IInsertCommand<AlarmAllIdDto>, IAlarmInsert
    {
        public AlarmIdInsert(ISqlServerLink link) : base(link)
        {
            this.link.Database = "Omnia";
        }

        public string Table { get; set; }

        protected override string GetExecuteQuery(AlarmAllIdDto dto)
        {
            // The code, description and type name are bound as parameters, with null sent as an
            // empty string. The object type id comes from dto.TypeId and is written into the text.
            link.AddParameter("@AlarmCode", dto.AlarmCode ?? string.Empty, SqlDbType.NVarChar);
            link.AddParameter("@AlarmDescription", dto.AlarmDescription ?? string.Empty, SqlDbType.NVarChar);
            link.AddParameter("@ObjAlarmType", dto.ObjAlarmType ?? string.Empty, SqlDbType.NVarChar);
            // In the non-Controller branch, the new id is the highest existing {0}AlarmID plus
            // one, or 1 on an empty table, so ids 1 to 7 give 8. If no alarm type has that
            // description, the type id variable stays NULL and the row is inserted with a NULL
            // type. OUTPUT copies the new id into a table variable so the final SELECT can return
            // it.
            return base.GetExecuteQuery(
                Table.Equals("Controller") ?
            @"
                DECLARE @AlarmsID table (AlarmID int)    
                DECLARE @errorTypeId int = (select ControllerErrorTypeID from ControllerErrorTypes where Description = @ObjAlarmType)
                
                INSERT INTO ControllerErrors ({0}TypeID, Description, {0}ErrorCode, ObjectTypeID, ControllerErrorTypeID)
                output inserted.ControllerErrorID into @AlarmsID
                SELECT {1}, @AlarmDescription, @AlarmCode, 3, @errorTypeId
                SELECT TOP 1 AlarmID FROM @AlarmsID"
            :
            @"
                DECLARE @AlarmsID table (AlarmID int)
                DECLARE @alarmTypeId int = (select {0}AlarmTypeID from {0}AlarmTypes where Description = @ObjAlarmType)

                INSERT INTO {0}Alarms ({0}AlarmID, {0}TypeID, AlarmCode, AlarmDescription, Blocked, Visible, Suppressed, {0}AlarmTypeID)
                output inserted.{0}AlarmID into @AlarmsID
                SELECT isnull(max({0}AlarmID),0)+1, {1}, @AlarmCode, @AlarmDescription, 0, 1, 0, @alarmTypeId from {0}Alarms  

                SELECT TOP 1 AlarmID FROM @AlarmsID
                ",
            Table, dto.TypeId);
        }
    }
}
