/*
 * Sends each notification query and command to every INotificationProvider the provider manager
 * returns, then merges the results into one answer. Read methods join the provider sequences
 * through SelectManySafe, boolean commands combine provider answers into one flag, and a few
 * lookups keep only the first provider's answer. The manager is the only shared state, and every
 * method asks it for providers again. When GetProviders returns null, the null-conditional chains
 * make a method return null or false, or do nothing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Braroro.Elvovia.TC.Libs.Abstractions.Extensions;
using Braroro.Elvovia.TC.Libs.Abstractions.Logging;
using Braroro.Elvovia.TC.Libs.DataModels;
using Braroro.Elvovia.TC.Libs.DataModels.Notifications;
using Notification = Braroro.Elvovia.TC.Libs.DataModels.Notifications.Notification;


namespace Braroro.Elvovia.TC.Libs.DataLayer.Notifications
{
    public class NotificationAgent : INotificationAgent
    {
        /// <summary>
        /// Asked for providers on every call; the result is never cached in this class.
        /// </summary>
        private readonly IDataProviderManager providerManager;

        /// <summary>
        /// Rejects a null manager here, so the methods below can call it without checking.
        /// </summary>
        public NotificationAgent(IDataProviderManager providerManager)
        {
            this.providerManager = providerManager ?? throw new ArgumentNullException(nameof(providerManager));
        }

        /// <summary>
        /// The outer ?. handles a null provider list, the inner ?. lets a provider return null
        /// without a dereference, and WhereNotNull drops null items; the getters below follow the
        /// same pattern.
        /// </summary>
        public IEnumerable<RecipientType> GetRecipientTypes()
        {
            return providerManager.GetProviders<INotificationProvider>()?
                                  .SelectManySafe(x => x.GetRecipientTypes()?.WhereNotNull());
        }

        public IEnumerable<Sender> GetSenders()
        {
            return providerManager.GetProviders<INotificationProvider>()?
                                  .SelectManySafe(x => x.GetSenders()?.WhereNotNull());
        }

        public IEnumerable<SenderType> GetSenderTypes()
        {
            return providerManager.GetProviders<INotificationProvider>()?
                                  .SelectManySafe(x => x.GetSenderTypes()?.WhereNotNull());
        }

        public IEnumerable<SituationType> GetSituationTypes()
        {
            return providerManager.GetProviders<INotificationProvider>()?
                                  .SelectManySafe(x => x.GetSituationTypes()?.WhereNotNull());
        }

        public IEnumerable<ActionLink> GetActions()
        {
            return providerManager.GetProviders<INotificationProvider>()?
                                  .SelectManySafe(x => x.GetActions()?.WhereNotNull());
        }

        /// <summary>
        /// templateId is passed to every provider unchanged, including when it is null.
        /// </summary>
        public IEnumerable<ActionTemplate> GetActionsTemplate(int? templateId)
        {
            return providerManager.GetProviders<INotificationProvider>()?
                                  .SelectManySafe(x => x.GetActionsTemplate(templateId)?.WhereNotNull());
        }

        public IEnumerable<Icon> GetIcons()
        {
            return providerManager.GetProviders<INotificationProvider>()?
                                  .SelectManySafe(x => x.GetIcons()?.WhereNotNull());
        }

        public IEnumerable<NotificationTemplate> TemplateSelect(int situationType, int subSituationType)
        {
            return providerManager.GetProviders<INotificationProvider>()?
                                  .SelectManySafe(x => x.TemplateSelect(situationType, subSituationType)?.WhereNotNull());
        }

        public IEnumerable<NotificationTemplate> TemplateSelect(IEnumerable<int> templateIds)
        {
            return providerManager.GetProviders<INotificationProvider>()?
                                  .SelectManySafe(x => x.TemplateSelect(templateIds)?.WhereNotNull());
        }

        /// <summary>
        /// Example: provider answers true, null, true become true, true after nulls are dropped, so
        /// the result is true; answers null, null leave an empty sequence that DefaultIfEmpty turns
        /// into a single false.
        /// </summary>
        public bool Save(Notification notification, IEnumerable<ActionInstance> actions, IEnumerable<int> receivers)
        {
            // True when at least one provider returned a non-null result and none of the non-null
            // results is false.
            return providerManager.GetProviders<INotificationProvider>()?
                                  .Select(x => x.Save(notification, actions, receivers))
                                  .WhereNotNull()
                                  .DefaultIfEmpty(false)
                                  .All(x => x == true) == true;
        }

        /// <summary>
        /// ToList sits inside the null-conditional chain, so a null provider list gives null, not
        /// an empty list.
        /// </summary>
        public IReadOnlyList<int> GetNotificationUserRecipients(Notification notification)
        {
            return providerManager.GetProviders<INotificationProvider>()?
                                  .SelectManySafe(x => x.GetNotificationUserRecipients(notification)?.WhereNotNull())
                                  .ToList();
        }

        public IReadOnlyList<int> GetNotificationEscalationUserRecipients(Notification notification)
        {
            return providerManager.GetProviders<INotificationProvider>()?
                                  .SelectManySafe(x => x.GetNotificationEscalationUserRecipients(notification)?.WhereNotNull())
                                  .ToList();
        }

        public IReadOnlyList<NotificationData> GetNotificationData(HashSet<int> notificationIds)
        {
            return providerManager.GetProviders<INotificationProvider>()?
                                  .SelectManySafe(x => x.GetNotificationData(notificationIds)?.WhereNotNull())
                                  .ToList();
        }

        /// <summary>
        /// Min ranks false below true, so answers true and false give false; the result is true
        /// only when the lowest answer is true.
        /// </summary>
        public bool ExistNotification(string deduplicationKey)
        {
            return providerManager.GetProviders<INotificationProvider>()?
                                  .Min(x => x.ExistNotification(deduplicationKey)) == true;
        }

        /// <summary>
        /// Each provider cleans its own notifications; an exception handed to the second delegate
        /// is logged through Logger.Error.
        /// </summary>
        public void CleanNotifications(int hoursToRetain, int batchSize, int nMaxIterations)
        {
            providerManager.GetProviders<INotificationProvider>()?
                           .ForEachSafe(x => x.CleanNotifications(hoursToRetain, batchSize, nMaxIterations),
                                        ex => Logger.Error("Error cleaning notifications", ex));
        }

        /// <summary>
        /// Select is lazy, so FirstOrDefault only asks the first provider; if its answer is null,
        /// that null is returned even if a later provider knows the name.
        /// </summary>
        public string GetFullname(int userId)
        {
            return providerManager.GetProviders<INotificationProvider>()?
                                  .Select(x => x.GetFullname(userId))?
                                  .FirstOrDefault();
        }
        
        /// <summary>
        /// Unlike the methods above, the provider sequences are joined with plain SelectMany,
        /// without SelectManySafe or null filtering.
        /// </summary>
        public IReadOnlyList<NotificationInstance> GetPendingNotificationInstances(int retrieveXMin)
        {
            return providerManager.GetProviders<INotificationProvider>()?
                                   .SelectMany(p => p.GetPendingNotificationInstances(retrieveXMin))
                                   .ToList();
        }

        /// <summary>
        /// Combines the provider flags with Min, so one false among the answers makes the overall
        /// result false.
        /// </summary>
        public bool IncrementSendCount(HashSet<int> instances)
        {
            return providerManager.GetProviders<INotificationProvider>()?
                                  .Select(p => p.IncrementSendCount(instances))
                                  .Min()  == true;
        }

        /// <summary>
        /// Same combination as IncrementSendCount: every provider must report true for the result
        /// to be true.
        /// </summary>
        public bool SetEscalated(HashSet<int> instances)
        {
            return providerManager.GetProviders<INotificationProvider>()?
                                  .Select(p => p.SetEscalated(instances))
                                  .Min() == true;
        }

        /// <summary>
        /// Only the first provider's lookup is used; because Select is lazy, later providers are
        /// not asked for their template parameters.
        /// </summary>
        public ILookup<int, Parameter> GetTemplateParameters(HashSet<int> templateIds)
        {
            return providerManager.GetProviders<INotificationProvider>()?
                                  .Select(x => x.GetTemplateParameters(templateIds))
                                  .FirstOrDefault();
        }
    }
}
