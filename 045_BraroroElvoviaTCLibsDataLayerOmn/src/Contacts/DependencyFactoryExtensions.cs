/*
 * Registers the contacts mappings, the four query types and the contact and group providers with
 * the dependency factory, then returns the factory so calls can be chained.
 */
using Braroro.Elvovia.Libs.DependencyInjection;
using Braroro.Elvovia.TC.Libs.Abstractions.Mapping;
using Braroro.Elvovia.TC.Libs.DataLayer.Contacts;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Contacts
{
    internal static class DependencyFactoryExtensions
    {
        internal static IDependencyFactory UseDataLayerContacts(this IDependencyFactory dependencyFactory)
        {
            dependencyFactory.RegisterTypeAsSingleton<IMapperConfig, ContactsMappings>(typeof(ContactsMappings).FullName);

            // The queries are registered without a name, whereas the providers are keyed by their
            // full type names.
            dependencyFactory.RegisterType<IContactsSelect, ContactsSelect>();
            dependencyFactory.RegisterType<IGroupsSelect, GroupsSelect>();
            dependencyFactory.RegisterType<IContactGroupsSelect, ContactGroupsSelect>();
            dependencyFactory.RegisterType<IGroupNotificationsSelect, GroupNotificationsSelect>();

            dependencyFactory.RegisterType<IContactProvider, ContactProvider>(typeof(ContactProvider).FullName);
            dependencyFactory.RegisterType<IGroupProvider, GroupProvider>(typeof(GroupProvider).FullName);
            return dependencyFactory;
        }
    }
}
