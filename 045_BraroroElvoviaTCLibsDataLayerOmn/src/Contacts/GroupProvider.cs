/*
 * Loads contact groups and attaches related data while mapping each group. For every group DTO,
 * the contact-groups query runs with that group's GUID to fill Contacts. Select() also runs the
 * notifications query per group to fill Notifications. Select(uid) does not run it, so a single
 * group's Notifications is left as the mapper sets it.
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
    public class GroupProvider : IGroupProvider
    {
        private readonly IGroupsSelect groupsQuery;
        private readonly IContactGroupsSelect contactGroupsQuery;
        private readonly IGroupNotificationsSelect groupNotificationsQuery;
        private readonly IMapperResolver mapper;

        public GroupProvider(IGroupsSelect groupsQuery, IContactGroupsSelect contactGroupsQuery, IGroupNotificationsSelect groupNotificationsQuery, IMapperResolver mapper)
        {
            this.groupsQuery = groupsQuery ?? throw new ArgumentNullException(nameof(groupsQuery));
            this.contactGroupsQuery = contactGroupsQuery ?? throw new ArgumentNullException(nameof(contactGroupsQuery));
            this.groupNotificationsQuery = groupNotificationsQuery ?? throw new ArgumentNullException(nameof(groupNotificationsQuery));
            this.mapper = mapper ?? throw new ArgumentNullException(nameof(mapper));
        }

        public ContactGroup Select(string uid)
        {
            // FirstOrDefault stops the deferred Select after one item, so only the first group is
            // mapped and queried for contacts. The result is null when nothing matches. A blank
            // uid leaves the groups query unfiltered, so the first of all groups is returned.
            var list = groupsQuery.Execute(q => ((IGroupsSelect)q).Uid = uid)
                .Select(dto => mapper.Map<GroupDto, ContactGroup>(dto, (src, dest) =>
                {
                    dest.Contacts = contactGroupsQuery
                      .Execute(q => ((IContactGroupsSelect)q).GroupUid = src.GUID)
                      .ToReadOnlyCollection(x => x.ContactGUID);
                }));
            return list.FirstOrDefault();
        }

        public IEnumerable<ContactGroup> Select()
        {
            // Each group costs two extra queries, run while the caller enumerates and run again on
            // any further enumeration.
            return groupsQuery.Execute()
                .Select(dto => mapper.Map<GroupDto, ContactGroup>(dto, (src, dest) =>
                {
                    dest.Contacts = contactGroupsQuery
                      .Execute(q => ((IContactGroupsSelect)q).GroupUid = src.GUID)
                      .ToReadOnlyCollection(x => x.ContactGUID);
                    // The stored number is cast straight to the enum. A number with no matching
                    // member still casts and gives an unnamed enum value.
                    dest.Notifications = groupNotificationsQuery
                      .Execute(q => ((IGroupNotificationsSelect)q).GroupUid = src.GUID)
                      .ToReadOnlyCollection(x => (Elvovia.TC.Libs.DataModels.NotificationType)x.NotificationType);
                }));
        }
    }
}
