/*
 * Groups a list of NotificationAlarmItem entries under one associated asset string; Items is not
 * initialized here.
 */
namespace Braroro.Elvovia.TC.Libs.DataModels
{
    using System;
    using System.Collections.Generic;

    [Serializable]
    public class NotificationAlarm
    {
        public string AssociatedAsset { get; set; }

        public List<NotificationAlarmItem> Items { get; set; }
    }
}
