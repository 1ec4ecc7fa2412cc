/*
 * Sets up the notification history mappings. Reads map a DataRow to the history model. Saves map
 * the model to the massive-command DTO and then the DTO to a DataRow. A row map for the
 * events-clear result is also registered.
 */
using AutoMapper;
using Braroro.Elvovia.TC.Libs.Mapping.AutoMapper;
using Braroro.Elvovia.TC.Libs.DataLayer.TrafficEventManager;
using System.Data;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Mistic.TrafficEventManager
{
	public class TrafficEventManagerMappings : MapperConfigBase
	{
		protected override void OnRegisterMappings()
		{
			this.CreateMap<DataRow, NotificationHistoryEntryDataModel>().MapFromDataRow();
			// Unlike the DTO map below, this model-to-row map does not call MapToDataRow.
			this.CreateMap<NotificationHistoryEntryDataModel, DataRow>();

			this.CreateMap<NotificationHistoryEntryDataModel, NotificationHistoryMassiveCommandDto>()
				.ForMember(d => d.eventCode, o =>
				{
					o.MapFrom(s => s.EventCode);
				})
				.ForMember(d => d.lastNotificationTime, o =>
				{
					// The stored time is converted to the local time zone. A null
					// LastNotificationTime is passed through as null.
					o.MapFrom(s => s.LastNotificationTime.HasValue ? s.LastNotificationTime.Value.ToLocalTime() : s.LastNotificationTime);
				});
			// MapToDataRow writes the DTO into a DataRow, pairing with the MapFromDataRow maps
			// used for reads.
			this.CreateMap<NotificationHistoryMassiveCommandDto, DataRow>().MapToDataRow();

			// The clear result has only a row-to-model map, because it is read and never written.
			this.CreateMap<DataRow, EventsClearResultDataModel>().MapFromDataRow();
		}
	}
}
