/*
 * Updates an existing lock row in ObjectLocks. It matches on object type id and object id, sets a
 * new expiration time, and changes the user only when one is given.
 */
using Braroro.Elvovia.TC.Libs.Abstractions.Extensions;
using Braroro.Elvovia.TC.Libs.Abstractions.Mapping;
using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataAccess.SqlServerClient;
using Braroro.Elvovia.TC.Libs.DataModels.Lock;
using System;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Lock
{
    public class UpdateLock : CommandBase<LockDto>, IUpdateCommand<LockDto>
    {
        public UpdateLock(ISqlServerLink link) : base(link)
        {
            link.Database = "Omnia";
        }

        protected override string GetExecuteQuery(LockDto dto)
        {
            link.AddParameter("objectId", dto.ObjectId);
            // A null UserId becomes DBNull, which the merge's coalesce turns into keeping the
            // stored user.
            link.AddParameter("userId", (object)dto.UserId ?? DBNull.Value);
            link.AddParameter("objectTypeId", dto.ObjectTypeId);
            link.AddParameter("lockExpirationTime", dto.LockExpirationTime);
                        
            // The merge has only a WHEN MATCHED branch. For an object with no lock row it changes
            // nothing, and adds no row. Every row with the same object type id and object id gets
            // the same update.
            return base.GetExecuteQuery(@"
                    merge [dbo].ObjectLocks as target
                    using (
	                    select 
	                    @objectId as objectId, 
	                    @objectTypeId as objectTypeId,
	                    @userId AS userId,
	                    @lockExpirationTime AS lockExpirationTime,
	                    getdate() AS lockTime
                    )
                    as source on target.objectTypeId = source.objectTypeId and target.objectId = source.objectId 
                    when matched then
                        update set userId = coalesce(source.userId, target.userId), lockExpirationTime = @lockExpirationTime;
                ");
        }
    }
}
