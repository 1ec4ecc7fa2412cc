/*
 * Query contract for ContactGroupsDto rows that takes a contact uid and a group uid as inputs.
 */
using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataModels;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Contacts
{
    public interface IContactGroupsSelect
        : IQuery<ContactGroupsDto>
    {
        string ContactUid { get; set; }

        string GroupUid { get; set; }
    }
}
