/*
 * Reads the current lock on one object, joined to its user's name.
 */
using Braroro.Elvovia.TC.Libs.Abstractions.Mapping;
using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataAccess.SqlServerClient;
using Braroro.Elvovia.TC.Libs.DataModels.Lock;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Lock
{

    public class LockSelect : QueryBase<LockDto>, ILockSelect
    {
        public LockSelect(ISqlServerLink link, IMapperResolver mapper) : base(link, mapper)
        {
            link.Database = "Omnia";
        }

        public long ObjectTypeId { get; set; }

        public string ObjectId { get; set; }

        protected override string GetExecuteQuery()
        {
            link.AddParameter("objectId", ObjectId);
            link.AddParameter("objectTypeId", ObjectTypeId);

            return @"
SELECT OL.[ObjectID]
      ,OL.[ObjectTypeID]
      ,OL.[UserID]
      ,OL.[LockStatus]
      ,OL.[LockTime]
      ,OL.[LockExpirationTime]
	  ,U.[UserName]
  FROM [dbo].[ObjectLocks] OL 
 INNER JOIN USERS U ON OL.UserId =U.UserId
 WHERE OL.ObjectTypeID = @objectTypeId AND OL.ObjectID=@objectId and OL.[LockExpirationTime] > getdate()

            ";
        }
    }
}
