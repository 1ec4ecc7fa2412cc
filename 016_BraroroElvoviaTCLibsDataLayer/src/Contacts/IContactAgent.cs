/*
 * Read-only access to contacts and contact groups, each either one by uid or as a sequence from a
 * parameterless overload.
 */
using System.Collections.Generic;
using Braroro.Elvovia.TC.Libs.DataModels;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Contacts
{
    public interface IContactAgent
    {
        Contact SelectContact(string uid);

        IEnumerable<Contact> SelectContact();

        ContactGroup SelectGroup(string uid);

        IEnumerable<ContactGroup> SelectGroup();
    }
}
