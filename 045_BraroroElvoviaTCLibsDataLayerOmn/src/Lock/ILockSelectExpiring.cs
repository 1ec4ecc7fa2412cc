using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataModels.Lock;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Lock
{
    /// <summary>
    /// Query for locks close to expiry.
    /// </summary>
    public interface ILockSelectExpiring : IQuery<LockDto>
    {
    }
}
