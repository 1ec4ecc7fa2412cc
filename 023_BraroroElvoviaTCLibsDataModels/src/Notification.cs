/*
 * Holds one notification's identifying fields, timestamp and user, plus a parameter list and
 * untyped content.
 */
using System;
using System.Collections.Generic;

namespace Braroro.Elvovia.TC.Libs.DataModels
{
    public class Notification : IMessageParameters<Parameter>
    {
        public string Uid { get; set; }
        public NotificationType Type { get; set; }
        public NotificationActions Action { get; set; }
        public DateTime Time { get; set; }
        public string User { get; set; }

        /// <summary>
        /// Starts as an empty list, so a new instance can take parameters without a null check.
        /// </summary>
        public List<Parameter> Parameters { get; set; } = new List<Parameter>();

        public object Content { get; set; }
    }
}
