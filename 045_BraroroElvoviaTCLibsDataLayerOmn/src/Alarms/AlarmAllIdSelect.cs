/*
 * Looks up the object whose GUID matches and returns its id, its type id and the id of the alarm
 * definition with the given code. Controller objects are read from the error tables and every
 * other Table from its alarm tables. The code and GUID are bound as parameters, while Table goes
 * into the SQL text as the {0} placeholders.
 */
using Braroro.Elvovia.TC.Libs.Abstractions.Mapping;
using Braroro.Elvovia.TC.Libs.DataAccess.SqlServerClient;
using Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Alarms;
using System;
using System.Data;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Alarms
{
    public class AlarmAllIdSelect : AlarmSelectBase<AlarmAllIdDto>
    {
        public AlarmAllIdSelect(ISqlServerLink link, IMapperResolver mapper) : base(link, mapper)
        {
            // Every query this command runs goes to the Omnia database on the shared link.
            this.link.Database = "Omnia";
        }

        protected override string GetExecuteQuery()
        {
            // A null AlarmCode or GUID is sent as an empty string, so both parameters are always
            // bound. A GUID that no object has yields no rows.
            link.AddParameter("@AlarmCode", AlarmCode ?? string.Empty, SqlDbType.NVarChar);
            link.AddParameter("@GUID", GUID ?? string.Empty, SqlDbType.NVarChar);
            // The LEFT JOIN keeps the object row even when no alarm has the code, and AlarmId then
            // comes back NULL. An object whose type id is NULL joins any alarm with that code,
            // whatever the alarm's type.
            return base.GetExecuteQuery(
                Table.Equals("Controller") ?
            @"SELECT 
                O.{0}ID  AS [ObjId], 
                A.{0}ErrorID AS [AlarmId], 
                O.{0}TypeID AS [TypeId] 
            FROM {0}s O
            LEFT JOIN {0}Errors A ON (O.{0}TypeID is null or A.{0}TypeID = O.{0}TypeID) AND A.{0}ErrorCode = @AlarmCode 
            WHERE O.GUID = @GUID"
            :
            @"SELECT 
                O.{0}ID  AS [ObjId], 
                A.{0}AlarmID AS [AlarmId], 
                O.{0}TypeID AS [TypeId]
            FROM {0}s O
            LEFT JOIN {0}Alarms A ON (O.{0}TypeID is null or A.{0}TypeID = O.{0}TypeID) AND A.AlarmCode = @AlarmCode 
            WHERE O.GUID = @GUID"
            , Table);
        }
    }
}
