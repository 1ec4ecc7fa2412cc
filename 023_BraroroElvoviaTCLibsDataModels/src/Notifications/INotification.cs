/*
 * Declares two notification data contracts and a template-type enum. INotification holds a
 * notification with display content (title, body, footer, action links), sound and icon as Base64
 * strings, a priority and the target user ids. ISituationMessage holds a sender, type codes,
 * parameters and a deduplication key, and targets both user ids and area ids.
 */
using System;
using System.Collections.Generic;

namespace Braroro.Elvovia.TC.Libs.DataModels.Notifications
{
    public interface INotification
    {
        int Id { get; set; }
        int TemplateId { get; set; }

        List<int> UsersId { get; set; }

        DateTime SituationTime { get; set; }
        int Priority { get; set; }

        int SenderTypeId { get; set; }
        int SenderId { get; set; }
        int NotificationSubTypeCode { get; set; }

        /// <summary>
        /// These three ids are nullable, so a notification need not point to an area or an object.
        /// </summary>
        int? OmniaAreaId { get; set; }
        int? ObjectTypeId { get; set; }
        int? ObjectId { get; set; }
        string IconBase64 { get; set; }

        string Title { get; set; }
        string Body { get; set; }
        string Footer { get; set; }
        List<ActionInstance> ActionLinks { get; set; }

        int AcknowledgeRules { get; set; }

        int AudioId { get; set; }
        string SoundBase64 { get; set; }
        int BalloonDuration { get; set; }

        int MessageId { get; set; }
    }

    public interface ISituationMessage
    {
        Sender Sender { get; set; }

        DateTime SituationTime { get; set; }

        int TypeCode { get; set; }

        int SubTypeCode { get; set; }

        Icon Icon { get; set; }

        /// <summary>
        /// Nullable here, while INotification declares BalloonDuration as a plain int.
        /// </summary>
        int? BalloonDuration { get; set; }

        int? ObjectTypeId { get; set; }

        int? ObjectId { get; set; }

        List<Parameter> Parameters { get; set; }

        string DeduplicationKey { get; set; }

        List<int> UsersId { get; set; }

        List<int> AreasId { get; set; }
    }

    public enum NotificationTemplateType
    {
        /// <summary>
        /// Values start at 1, so 0 is not a defined template type.
        /// </summary>
        GUI = 1,
        Mail = 2
    }

}
