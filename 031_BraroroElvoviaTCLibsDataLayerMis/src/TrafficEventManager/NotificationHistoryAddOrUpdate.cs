/*
 * Bulk-writes notification history entries through a stored procedure in the Mistic database,
 * passing them as one table-valued @Values parameter.
 */
using Braroro.Elvovia.TC.Libs.Abstractions.Mapping;
using Braroro.Elvovia.TC.Libs.Abstractions.Util;
using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataAccess.SqlServerClient;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Mistic.TrafficEventManager
{
	public class NotificationHistoryAddOrUpdate : MassiveCommandBase<NotificationHistoryMassiveCommandDto>
	{
		/// <summary>
		/// nameof builds the SQL type name, so renaming the DTO class changes it too.
		/// </summary>
		public NotificationHistoryAddOrUpdate(ISqlServerLink link, IMapperResolver mapper, ITimerFactory timerFactory, IMassiveCommandOptions options)
		  : base(link, mapper, timerFactory, options,
				"dbo.TrafficEventManager_NotificationHistoryAddOrUpdate",
				$"dbo.{nameof(NotificationHistoryMassiveCommandDto)}",
				"@Values")
		{
			link.Database = "Mistic";
		}
	}
}
