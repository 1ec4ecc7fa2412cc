/*
 * Flat record that combines one action's fields (URL, name, description, ids and icon) with the
 * fields of a notification, plus reminder, acknowledgement and escalation settings.
 */
using System;

namespace Braroro.Elvovia.TC.Libs.DataModels.Notifications
{
    public class NotificationData
    {
        public NotificationData()
        {

        }
        public string Url { get; set; }
        public string ActionName { get; set; }
        public string ActionDescription { get; set; }
        /// <summary>
        /// The action ids are nullable, so any of them can be absent.
        /// </summary>
        public int? ActionId { get; set; }
        public int? ActionTemplateId { get; set; }
        public int? ActionInstanceId { get; set; }
        public string ActionIconBase64 { get; set; }

        public int NotificationId { get; set; }
        public DateTime SituationTime { get; set; }
        public int Priority { get; set; }
        public int SenderId { get; set; }
        public int? OmniaAreaId { get; set; }
        public int? ObjectTypeId { get; set; }
        public int? ObjectId { get; set; }
        public int AudioId { get; set; }
        public string IconBase64 { get; set; }
        public string Title { get; set; }
        public string Body { get; set; }
        public string Footer { get; set; }
        public string SoundBase64 { get; set; }
        public int BalloonDuration { get; set; }
        public int MessageId { get; set; }
        public string DeduplicationKey { get; set; }
        /// <summary>
        /// The reminder count, acknowledgement rule and escalation priority are nullable here,
        /// while Notification holds AcknowledgeRules as a plain int that always has a value.
        /// </summary>
        public int? RemindersNumber { get; set; }
        public int TemplateId { get; set; }
        public int? AcknowledgementRule { get; set; }
        public int? EscalationPriority { get; set; }
        public string EscalationHeader { get; set; }
    }
}
