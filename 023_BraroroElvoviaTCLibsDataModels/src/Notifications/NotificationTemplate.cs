/*
 * Template that notifications are built from. It holds the type, priority, situation and
 * subsituation, title, body and footer text, icon, audio and balloon duration. It also holds flags
 * for GUI display, SMS, centring on the map and user-area use.
 */
using System;
using Braroro.Elvovia.TC.Libs.DataModels;

namespace Braroro.Elvovia.TC.Libs.DataModels.Notifications
{
    /// <summary>
    /// Data model representation of a NotificationTemplate record
    /// </summary>
    public class NotificationTemplate
    {
        public NotificationTemplate()
        {
            
        }
        public NotificationTemplateType Type { get; set; }
        public int Priority { get; set; }
        public int Id { get; set; }
        public SituationType SituationType { get; set; }
        public SubSituationType SubSituationType { get; set; }
        public string Title { get; set; }
        public String Body { get; set; }
        public String Footer { get; set; }
        public Icon Icon { get; set; }
        public bool ShowOnGUI { get; set; }
        public bool SendSMS { get; set; }
        public int BalloonDuration { get; set; }
        public string MissingParameterMsg { get; set; }
        public bool CenterOnMapAction { get; set; }
        public int AudioId { get; set; }
        /// <summary>
        /// The sound is a Base64 string, as it is on Notification and NotificationData.
        /// </summary>
        public string SoundBase64 { get; set; }
        public bool IsUserArea { get; set; }
    }

}
