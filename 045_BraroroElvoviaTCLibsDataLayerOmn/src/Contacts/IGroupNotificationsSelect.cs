/*
 * Query contract for GroupNotificationsDto rows, with a group uid as its input.
 */
using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataModels;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Contacts
{
    public interface IGroupNotificationsSelect
        : IQuery<GroupNotificationsDto>
    {
        string GroupUid { get; set; }
    }
}
