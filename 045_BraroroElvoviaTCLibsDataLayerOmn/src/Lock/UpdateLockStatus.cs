/*
 * Deletes every lock with LockStatus 1 whose LockTime is at or before the cutoff held in the dto's
 * LockTime.
 */
using Braroro.Elvovia.TC.Libs.Abstractions.Extensions;
using Braroro.Elvovia.TC.Libs.Abstractions.Mapping;
using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataAccess.SqlServerClient;
using Braroro.Elvovia.TC.Libs.DataModels.Lock;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Lock
{
    public class UpdateLockStatus : CommandBase<LockDto>, IUpdateLockStatus
    {
        public UpdateLockStatus(ISqlServerLink link) : base(link)
        {
            link.Database = "Omnia";
        }

        /// <summary>
        /// This overload does not set the Database, so the link's own database is used.
        /// </summary>
        public UpdateLockStatus(IDatabaseLink link) : base(link)
        {

        }

        protected override string GetExecuteQuery(LockDto dto)
        {
            return base.GetExecuteQuery(@"delete from ObjectLocks 
             WHERE LockTime <={0} AND LockStatus=1", dto.LockTime.ToSqlStringLocal());
        }
    }
}
