/*
 * Notification data access: deduplication checks, reads of situation types, senders, recipient
 * types, actions, icons and templates, saving a notification with its actions and receivers, and
 * handling of pending instances through recipient lookup, send counting, escalation and cleanup.
 */
using System.Collections.Generic;
using Braroro.Elvovia.TC.Libs.DataModels;
using Braroro.Elvovia.TC.Libs.DataModels.Notifications;
using Notification = Braroro.Elvovia.TC.Libs.DataModels.Notifications.Notification;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Notifications
{
    public interface INotificationAgent 
    {
        bool ExistNotification(string deduplicationKey);
        IEnumerable<SituationType> GetSituationTypes();
        IEnumerable<Sender> GetSenders();
        IEnumerable<SenderType> GetSenderTypes();
        IEnumerable<RecipientType> GetRecipientTypes();
        IEnumerable<ActionLink> GetActions();
        /// <summary>
        /// templateId is nullable, so a call can pass no template.
        /// </summary>
        IEnumerable<ActionTemplate> GetActionsTemplate(int? templateId);
        IEnumerable<Icon> GetIcons();
        IEnumerable<NotificationTemplate> TemplateSelect(int situationType, int subSituationType);

        IEnumerable<NotificationTemplate> TemplateSelect(IEnumerable<int> templateIds);

        bool Save(Notification notification, IEnumerable<ActionInstance> actions, IEnumerable<int> receivers);

        IReadOnlyList<int> GetNotificationUserRecipients(Notification notification);

        IReadOnlyList<NotificationInstance> GetPendingNotificationInstances(int retrieveXMin);

        bool IncrementSendCount(HashSet<int> instances);

        bool SetEscalated(HashSet<int> instances);

        IReadOnlyList<int> GetNotificationEscalationUserRecipients(Notification notification);

        string GetFullname(int userId);

        IReadOnlyList<NotificationData> GetNotificationData(HashSet<int> notificationIds);

        /// <summary>
        /// An ILookup, so one template id can map to several parameters.
        /// </summary>
        System.Linq.ILookup<int, Parameter> GetTemplateParameters(HashSet<int> templateIds);

        /// <summary>
        /// Takes a retention span in hours, a batch size and a cap on iterations.
        /// </summary>
        void CleanNotifications(int hoursToRetain, int batchSize, int nMaxIterations);
    }
}
