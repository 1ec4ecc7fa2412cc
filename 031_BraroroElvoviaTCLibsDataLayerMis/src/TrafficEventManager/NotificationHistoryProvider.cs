/*
 * Reads, saves and clears the notification history of the traffic event manager. Saving maps the
 * entries to massive-command DTOs, queues each with Add, then calls Flush once. Reading runs the
 * injected select and copies the rows into a list. Clearing gets a delete command from the
 * dependency resolver when it is called, instead of taking one in the constructor.
 */
using System.Collections.Generic;
using System.Linq;
using Braroro.Elvovia.Libs.DependencyInjection;
using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataLayer.TrafficEventManager;
using Braroro.Elvovia.TC.Libs.Abstractions.Mapping;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Mistic.TrafficEventManager
{
	public class NotificationHistoryProvider : INotificationHistoryProvider
	{
		private readonly IQuery<NotificationHistoryEntryDataModel> notificationHistorySelect;
		private readonly IMassiveCommand<NotificationHistoryMassiveCommandDto> notificationHistoryAddOrUpdate;
		private readonly IMapperResolver mapper;
		private readonly IDependencyResolver dependencyResolver;

		public NotificationHistoryProvider(
			IQuery<NotificationHistoryEntryDataModel> notificationHistorySelect,
			IMassiveCommand<NotificationHistoryMassiveCommandDto> notificationHistoryAddOrUpdate,
			IMapperResolver mapper,
			IDependencyResolver dependencyResolver)
		{
			// None of the arguments is checked; a null is stored as-is and only shows up when the
			// method that uses it runs.
			this.notificationHistorySelect = notificationHistorySelect;
			this.notificationHistoryAddOrUpdate = notificationHistoryAddOrUpdate;
			this.mapper = mapper;
			this.dependencyResolver = dependencyResolver;
		}

		/// <summary>
		/// The whole list is mapped in one call to a sequence of DTOs through the model-to-DTO map
		/// in TrafficEventManagerMappings.
		/// </summary>
		public void AddOrUpdateMany(IReadOnlyList<NotificationHistoryEntryDataModel> notificationHistoryEntries)
		{
			// An entry whose LastNotificationTime is null is mapped with a null time.
			var dtos = this.mapper.Map<IEnumerable<NotificationHistoryMassiveCommandDto>>(notificationHistoryEntries);
			foreach(var dto in dtos)
			{
				this.notificationHistoryAddOrUpdate.Add(dto);
			}

			// All entries are queued before one Flush; an empty list still reaches Flush.
			this.notificationHistoryAddOrUpdate.Flush();
		}

		public void ClearHistory()
		{
			// A new delete command is resolved on each call.
			var clear = this.dependencyResolver.Resolve<IDeleteCommand<NotificationHistoryEntryDataModel>>();
			// The cast picks the Execute overload that takes a NotificationHistoryEntryDataModel,
			// while no specific entry is passed.
			clear.Execute((NotificationHistoryEntryDataModel)null);
		}

		public IReadOnlyList<NotificationHistoryEntryDataModel> SelectHistory()
		{
			// ToList runs the query now, so the caller gets a filled list instead of a lazy
			// sequence.
			return this.notificationHistorySelect.Execute().ToList();
		}
	}
}
