/*
 * Loads contacts and attaches each contact's group GUIDs. It runs the contacts query and maps each
 * DTO to a Contact. During each mapping it runs the contact-groups query with that contact's GUID
 * to fill Groups. Select(uid) returns the first matching contact or null, while Select() returns
 * all contacts.
 */
using Braroro.Elvovia.TC.Libs.Abstractions.Extensions;
using Braroro.Elvovia.TC.Libs.Abstractions.Mapping;
using Braroro.Elvovia.TC.Libs.DataLayer.Contacts;
using Braroro.Elvovia.TC.Libs.DataModels;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Contacts
{
    public class ContactProvider : IContactProvider
    {
        private readonly IContactsSelect contactsQuery;
        private readonly IContactGroupsSelect contactGroupsQuery;
        private readonly IMapperResolver mapper;

        public ContactProvider(IContactsSelect contactsQuery, IContactGroupsSelect contactGroupsQuery, IMapperResolver mapper)
        {
            this.contactsQuery = contactsQuery ?? throw new ArgumentNullException(nameof(contactsQuery));
            this.contactGroupsQuery = contactGroupsQuery ?? throw new ArgumentNullException(nameof(contactGroupsQuery));
            this.mapper = mapper ?? throw new ArgumentNullException(nameof(mapper));
        }

        public Contact Select(string uid)
        {
            // Each mapped contact triggers one extra contact-groups query keyed by the DTO's GUID.
            // A null or blank uid leaves the contacts query unfiltered, so the first contact
            // returned is used.
            return contactsQuery.Execute(q => ((IContactsSelect)q).Uid = uid)
                .Select(dto => mapper.Map<ContactDto, Contact>(dto, (src, dest) => {
                    dest.Groups = contactGroupsQuery
                        .Execute(q => ((IContactGroupsSelect)q).ContactUid = src.GUID)
                        .ToReadOnlyCollection(x => x.GroupGUID);
                })).FirstOrDefault();
        }

        public IEnumerable<Contact> Select()
        {
            // Mapping is deferred, so each contact's group query runs while the caller enumerates,
            // and runs again if the caller enumerates twice.
            return contactsQuery.Execute()
                .Select(dto => mapper.Map<ContactDto, Contact>(dto, (src, dest) => {
                    dest.Groups = contactGroupsQuery
                        .Execute(q => ((IContactGroupsSelect)q).ContactUid = src.GUID)
                        .ToReadOnlyCollection(x => x.GroupGUID);
                }));
        }
    }
}
