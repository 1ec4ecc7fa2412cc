/*
 * Query contract for ContactDto rows, with a Uid string as its input.
 */
using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataModels;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Contacts
{
    public interface IContactsSelect
        : IQuery<ContactDto>
    {
        string Uid { get; set; }
    }
}
