/*
 * Declares the notification store: deduplication checks, lookup reads, template selection by
 * situation or by ids, saving with actions and receivers, and pending-instance work of recipient
 * lookup, send counting, escalation, user names and cleanup.
 */
using System.Collections.Generic;
using Braroro.Elvovia.TC.Libs.DataModels;
using Braroro.Elvovia.TC.Libs.DataModels.Notifications;
using Notification = Braroro.Elvovia.TC.Libs.DataModels.Notifications.Notification;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Notifications
{
    public interface INotificationProvider
    {
        bool ExistNotification(string deduplicationKey);
        IEnumerable<SituationType> GetSituationTypes();
        IEnumerable<Sender> GetSenders();
        IEnumerable<SenderType> GetSenderTypes();
        IEnumerable<RecipientType> GetRecipientTypes();
        IEnumerable<ActionLink> GetActions();
        IEnumerable<ActionTemplate> GetActionsTemplate(int? templateId);
        IEnumerable<Icon> GetIcons();
        IEnumerable<NotificationTemplate> TemplateSelect(int situationType, int subSituationType);

        /// <summary>
        /// Overload that reads several templates by id rather than by situation and sub-situation
        /// type.
        /// </summary>
        IEnumerable<NotificationTemplate> TemplateSelect(IEnumerable<int> templateIds);

        bool Save(Notification notification, IEnumerable<ActionInstance> actions, IEnumerable<int> receivers);

        IReadOnlyList<int> GetNotificationUserRecipients(Notification notification);

        IReadOnlyList<int> GetNotificationEscalationUserRecipients(Notification notification);

        IReadOnlyList<NotificationInstance> GetPendingNotificationInstances(int retrieveXMin);

        /// <summary>
        /// Instance ids come as a HashSet, so each id appears once per call.
        /// </summary>
        bool IncrementSendCount(HashSet<int> instances);

        bool SetEscalated(HashSet<int> instances);

        string GetFullname(int userId);

        IReadOnlyList<NotificationData> GetNotificationData(HashSet<int> notificationIds);

        System.Linq.ILookup<int, Parameter> GetTemplateParameters(HashSet<int> templateIds);

        /// <summary>
        /// Cleanup is bounded by hours to retain, a batch size and a maximum iteration count.
        /// </summary>
        void CleanNotifications(int hoursToRetain, int batchSize, int nMaxIterations);
    }
}
