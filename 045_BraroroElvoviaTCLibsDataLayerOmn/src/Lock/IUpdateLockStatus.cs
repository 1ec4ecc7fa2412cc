using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataModels.Lock;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Lock
{
    /// <summary>
    /// Command that updates the status of expired locks.
    /// </summary>
    public interface IUpdateLockStatus : ICommand<LockDto>
    {
    }
}
