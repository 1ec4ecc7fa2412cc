/*
 * Returns the LockUserID of each block row for object ObjId that is active now, meaning the
 * server's current time lies between its StartTime and ExpirationTime. A row matches when it names
 * alarm AlarmId, when it names no alarm, or when AlarmId is -1, which matches every block on the
 * object.
 */
using Braroro.Elvovia.TC.Libs.Abstractions.Mapping;
using Braroro.Elvovia.TC.Libs.DataAccess.SqlServerClient;
using Braroro.Elvovia.TC.Libs.DataLayer.Omnia;
using Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Alarms;
using System;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Alarms
{
    public class AlarmBlockSelect : AlarmSelectBase<AlarmBlockDto>
    {
        public AlarmBlockSelect(ISqlServerLink link, IMapperResolver mapper) : base(link, mapper) { }

        protected override string GetExecuteQuery()
        {
            // ObjId and AlarmId are written into the SQL text as numbers. With AlarmId 5, the
            // third branch reads 5 = -1 and is false, so only blocks for alarm 5 or for no alarm
            // count. With -1, every active block on the object is returned.
            return base.GetExecuteQuery(
                Table.Equals("Controller") ?
                @"SELECT LockUserID AS [LockUserId]
            FROM D_{0}BlockedAlarms
            WHERE 
            (
                ({0}ID = {1} AND {0}ErrorID = {2})
                or
                ({0}ID = {1} AND {0}ErrorID IS NULL)
                or
                ({0}ID = {1} and {2} = -1)
            )
            AND GETDATE() BETWEEN StartTime AND ExpirationTime"
            :
            @"SELECT LockUserID AS [LockUserId]
            FROM D_{0}BlockedAlarms
            WHERE 
            (
                ({0}ID = {1} AND {0}AlarmID = {2})
                or
                ({0}ID = {1} AND {0}AlarmID IS NULL)
                or
                ({0}ID = {1} and {2} = -1)
            )
            AND GETDATE() BETWEEN StartTime AND ExpirationTime"
,    Table, ObjId, AlarmId);
        }
    }
}
