using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataModels.WorkflowManager;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.WorkflowManager
{
    /// <summary>
    /// Query for user statuses whose offline period has expired.
    /// </summary>
    public interface IUserStatusSelect : IQuery<UserStatus>
    {
    }
}
