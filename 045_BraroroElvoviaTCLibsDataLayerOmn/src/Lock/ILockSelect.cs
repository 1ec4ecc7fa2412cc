/*
 * Query contract for LockDto rows that takes a numeric object type id and a string object id.
 */
using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataModels.Lock;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Lock
{
    public interface ILockSelect : IQuery<LockDto>
    {
        long ObjectTypeId { get; set; }
        string ObjectId { get; set; }
    }
}
