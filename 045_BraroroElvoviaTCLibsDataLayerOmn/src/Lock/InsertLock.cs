/*
 * Inserts a new lock row for an object into ObjectLocks in the Omnia database.
 */
using Braroro.Elvovia.TC.Libs.Abstractions.Mapping;
using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataAccess.SqlServerClient;
using Braroro.Elvovia.TC.Libs.DataModels.Lock;
using System;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Lock
{
    public class InsertLock : CommandBase<LockDto>, IInsertCommand<LockDto>
    {
        public InsertLock(ISqlServerLink link) : base(link)
        {
            link.Database = "Omnia";
        }

        protected override string GetExecuteQuery(LockDto dto)
        {
            link.AddParameter("objectId", dto.ObjectId);
            // A null UserId is sent as DBNull, which stores SQL NULL.
            link.AddParameter("userId", (object)dto.UserId ?? DBNull.Value);
            link.AddParameter("objectTypeId", dto.ObjectTypeId);
            link.AddParameter("expirationTime", dto.LockExpirationTime);
         

            // New locks always start with lockStatus 0. lockTime comes from the database server's
            // clock, not the caller's clock.
            return base.GetExecuteQuery(@"
                        insert into ObjectLocks (objectId, objectTypeId, userId, lockStatus, lockTime, lockExpirationTime)
                        values (@objectId, @objectTypeId, @userId, 0, getdate(), @expirationTime);
                ");
        }
    }
}
