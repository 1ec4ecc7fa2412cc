/*
 * Mutable notification record implementing INotification. It carries the template, recipients,
 * priority, sender, situation subtype, optional area and object references, display text,
 * acknowledgement rules, audio, balloon duration, action links and deduplication key.
 */
using System;
using System.Collections.Generic;

namespace Braroro.Elvovia.TC.Libs.DataModels.Notifications
{
    public class Notification: INotification
    {
        public Notification()
        {

        }

        public int Id { get; set; }
        public int TemplateId { get; set; }
        /// <summary>
        /// UsersId and ActionLinks have no initialiser, so they stay null until they are assigned.
        /// </summary>
        public List<int> UsersId { get; set; }
        public DateTime SituationTime { get; set; }
        public int Priority { get; set; }
        public int SenderTypeId { get; set; }
        public int SenderId { get; set; }
        public int NotificationSubTypeCode { get; set; }
    

        /// <summary>
        /// The area and object references are nullable, so they can be absent.
        /// </summary>
        public int? OmniaAreaId { get; set; }
        public int? ObjectTypeId { get; set; }
        public int? ObjectId { get; set; }
        /// <summary>
        /// The icon and the sound are both carried as Base64 strings.
        /// </summary>
        public string IconBase64 { get; set; }
        public string Title { get; set; }
        public string Body { get; set; }
        public string Footer { get; set; }
        public int AcknowledgeRules { get; set; }
        public int AudioId { get; set; }
        public string SoundBase64 { get; set; }
        public int BalloonDuration { get; set; }
        public int MessageId { get; set; }
        public List<ActionInstance> ActionLinks { get; set; }
        public string DeduplicationKey { get; set; }
    }
}
