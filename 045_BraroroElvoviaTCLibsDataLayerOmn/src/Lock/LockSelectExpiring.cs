/*
 * Lists every lock that expires within 600 seconds of the database server's current time.
 */
using Braroro.Elvovia.TC.Libs.Abstractions.Mapping;
using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataAccess.SqlServerClient;
using Braroro.Elvovia.TC.Libs.DataModels.Lock;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Lock
{
    public class LockSelectExpiring : QueryBase<LockDto>, ILockSelectExpiring
    {
        public LockSelectExpiring(ISqlServerLink link, IMapperResolver mapper) : base(link, mapper)
        {
            link.Database = "Omnia";
        }

        protected override string GetExecuteQuery()
        {
            return @"
            SELECT [ObjectID]
                  ,[ObjectTypeID]
                  ,[UserID]
                  ,[LockStatus]
                  ,[LockTime]
                  ,[LockExpirationTime]
              FROM [dbo].[ObjectLocks] WHERE DATEDIFF(SECOND, getdate(), LockExpirationTime) <= 600
            ";
        }

    }
}
