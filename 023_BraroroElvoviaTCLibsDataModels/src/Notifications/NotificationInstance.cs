/*
 * Links one notification to one recipient, with a send counter.
 */
using Newtonsoft.Json;

namespace Braroro.Elvovia.TC.Libs.DataModels.Notifications
{
    public class NotificationInstance
    {
        public NotificationInstance()
        {

        }
        public int Id { get; set; }
        public int RecipientId { get; set; }
        public int NotificationId { get; set; }
        public int SendCount { get; set; }
    }
}
