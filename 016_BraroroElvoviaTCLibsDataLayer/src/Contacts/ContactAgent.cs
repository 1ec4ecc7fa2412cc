/*
 * Looks up contacts and contact groups across all registered contact and group providers. Each
 * query first passes the provider list through NotNullOrEmpty, with a message for when no provider
 * is found. Null results are then dropped. Lookups by uid expect at most one provider to return a
 * match.
 */
using System.Collections.Generic;
using System.Linq;
using Braroro.Elvovia.TC.Libs.Abstractions.Extensions;
using Braroro.Elvovia.TC.Libs.DataModels;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Contacts
{
    public class ContactAgent : IContactAgent
    {
        private readonly IDataProviderManager providerManager;
        
        public ContactAgent(IDataProviderManager providerManager)
        {
            this.providerManager = providerManager ?? throw new System.ArgumentNullException(nameof(providerManager));
        }
        
        public Contact SelectContact(string uid)
        {
            // Each provider is asked for the uid. The message passed to SingleOrDefault reports
            // the uid as a duplicate for the case where more than one provider returns a contact.
            return providerManager.GetProviders<IContactProvider>()
                                  .NotNullOrEmpty(() => $"Not providers found for {nameof(IContactProvider)}")
                                  .Select(p => p.Select(uid))
                                  .WhereNotNull()
                                  .SingleOrDefault($"Duplicate contact {uid}");
        }
        
        public IEnumerable<Contact> SelectContact()
        {
            // Contacts from all providers are concatenated with no duplicate check, unlike the
            // lookup by uid.
            return providerManager.GetProviders<IContactProvider>()
                                  .NotNullOrEmpty(() => $"Not providers found for {nameof(IContactProvider)}")
                                  .SelectManySafe(p => p.Select())
                                  .WhereNotNull();
        }
        
        public ContactGroup SelectGroup(string uid)
        {
            // Follows the same pattern as the contact lookup by uid, applied to group providers.
            return providerManager.GetProviders<IGroupProvider>()
                                  .NotNullOrEmpty(() => $"Not providers found for {nameof(IGroupProvider)}")
                                  .Select(p => p.Select(uid))
                                  .WhereNotNull()
                                  .SingleOrDefault($"Duplicate group {uid}");
        }
        
        public IEnumerable<ContactGroup> SelectGroup()
        {
            // Groups from every group provider are concatenated and nulls removed, with no
            // duplicate check.
            return providerManager.GetProviders<IGroupProvider>()
                                  .NotNullOrEmpty(() => $"Not providers found for {nameof(IGroupProvider)}")
                                  .SelectManySafe(p => p.Select())
                                  .WhereNotNull();
        }
    }
}
