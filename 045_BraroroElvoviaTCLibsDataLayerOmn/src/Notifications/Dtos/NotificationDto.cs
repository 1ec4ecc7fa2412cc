/*
 * Carries a full notification: template and sender, situation time, optional area and object
 * references, display texts and icon, delivery flags for GUI, mail and SMS, and a deduplication
 * key.
 */
using System;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Notifications.Dtos
{
    public class NotificationDto : INotificationDto
    {
        public int Id { get; set; }
        public int TemplateId { get; set; }
        public int[] UsersId { get; set; }
        public DateTime SituationTime { get; set; }
        public int Priority { get; set; }
        public int SenderTypeId { get; set; }
        public int SenderId { get; set; }
        public int NotificationSubTypeCode { get; set; }
        /// <summary>
        /// These three ids may be null; NotificationInsert sends DBNull for any that are.
        /// </summary>
        public int? OmniaAreaId { get; set; }
        public int? ObjectTypeId { get; set; }
        public int? ObjectId { get; set; }
        /// <summary>
        /// NotificationInsert reads IconBase64.Length to size its parameter, so this value must not
        /// be null on insert.
        /// </summary>
        public string IconBase64 { get; set; }
        public string Title { get; set; }
        public string Body { get; set; }
        public string Footer { get; set; }
        public string DefaultAction { get; set; }
        public string CenterOnMapAction { get; set; }
        public string[] ActionLinks { get; set; }
        public bool ShowOnGui { get; set; }
        public bool SendViaMail { get; set; }
        public bool SendViaSMS { get; set; }
        public int AcknowledgeRules { get; set; }
        public string SoundBase64 { get; set; }
        public int BalloonDuration { get; set; }
        public int MessageId { get; set; }
        public string DeduplicationKey { get; set; }
    }
}
