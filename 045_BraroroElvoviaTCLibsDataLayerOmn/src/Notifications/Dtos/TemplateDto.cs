/*
 * Carries a notification template as TemplateSelect maps it. It holds the template type and
 * priority, and the situation and sub-situation ids with their names and descriptions. It also
 * holds the title, body and footer, the icon id, data, name and description, the balloon duration,
 * the sound data and a user-area flag.
 */
using System;
using Braroro.Elvovia.TC.Libs.DataModels.Notifications;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Notifications.Dtos
{
    public class TemplateDto : INotificationDto
    {
        public NotificationTemplateType Type { get; set; }
        public int Priority { get; set; }
        public int Id { get; set; }
        public int SituationTypeId { get; set; }
        public string SituationTypeName { get; set; }
        public string SituationTypeDescription { get; set; }
        public int SubSituationTypeId { get; set; }
        public string SubSituationTypeName { get; set; }
        public string SubSituationTypeDescription { get; set; }
        public string Title { get; set; }
        public string Body { get; set; }
        public string Footer { get; set; }
        public int IconId { get; set; }
        public string IconBase64 { get; set; }
        public string IconName { get; set; }
        public string IconDescription { get; set; }
        public int BalloonDuration { get; set; }
        public string SoundBase64 { get; set; }
        public bool IsUserArea { get; set; }
    }
}
