using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataModels.Lock;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Lock
{
    /// <summary>
    /// Command that archives and deletes expired locks.
    /// </summary>
    public interface IDeleteExpiredLock : ICommand<LockDto>
    {
    }
}
