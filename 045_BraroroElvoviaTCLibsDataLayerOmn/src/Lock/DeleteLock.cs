/*
 * Archives and deletes the lock of one object, identified by its type id and object id, from
 * ObjectLocks. It uses the same monthly archive scheme as the expired-lock command: create the
 * year-month table with SELECT INTO if it is missing, otherwise insert into it, then delete the
 * matching rows.
 */
using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataAccess.SqlServerClient;
using Braroro.Elvovia.TC.Libs.DataModels.Lock;
using System;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Lock
{
    public class DeleteLock :
        CommandBase<LockDto>,
        IDeleteCommand<LockDto>
    {
        public DeleteLock(ISqlServerLink link) : base(link)
        {
            this.link.Database = "Omnia";
        }

        protected override string GetExecuteQuery(LockDto dto) 
        {
            string today = DateTime.Now.ToString("yyyyMM");
            // Quotes are doubled so each id stays inside its SQL string literal, e.g. A'B becomes
            // A''B.
            string objectTypeId = Convert.ToString(dto.ObjectTypeId)?.Replace("'", "''");
            string objectId = Convert.ToString(dto.ObjectId)?.Replace("'", "''");
            // Arguments map by position: {0}, {1} and {4} are the month suffix, {2}, {5} and {7}
            // the type id, and {3}, {6} and {8} the object id. This way the existence check, the
            // copy and the delete all name the same table and the same rows.
            return base.GetExecuteQuery(string.Format(
                @" DECLARE @date CHAR(10) = CONVERT(CHAR(6), GETDATE(), 112);

                    IF NOT EXISTS (SELECT 1 FROM INFORMATION_SCHEMA.TABLES where TABLE_NAME = 'ObjectLocks_{0}')
                        BEGIN
                          SELECT  *
                          INTO    ObjectLocks_{1} 
                          FROM    ObjectLocks
                          WHERE objectTypeId = '{2}' and objectId = '{3}'
                        END
                    ELSE
                        BEGIN
                         INSERT INTO ObjectLocks_{4} 
                         SELECT * FROM ObjectLocks
                         WHERE objectTypeId = '{5}' and objectId = '{6}'
                    END
                    BEGIN
                        DELETE FROM ObjectLocks WHERE objectTypeId = '{7}' and objectId = '{8}'
                    END",
                today, today, objectTypeId, objectId, today, objectTypeId, objectId, objectTypeId, objectId));
        }
    }
}
