/*
 * One row of the batch sent to the notification history add-or-update procedure.
 */
using System;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Mistic.TrafficEventManager
{
	public class NotificationHistoryMassiveCommandDto
	{
		public string eventCode { get; set; }
		public DateTime? lastNotificationTime { get; set; }
	}
}
