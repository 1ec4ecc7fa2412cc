/*
 * Wires the traffic-event-manager data layer into the dependency factory: the mapping
 * configuration once as a singleton, providers under keys equal to their full type names, and the
 * queries and commands they take as unkeyed registrations. It returns the same factory so calls
 * can chain.
 */
using Braroro.Elvovia.Libs.DependencyInjection;
using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataLayer.TrafficEventManager;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Mistic.TrafficEventManager
{
	internal static class DependencyFactoryExtensions
	{
		internal static IDependencyFactory UseDataLayerTrafficEventManager(this IDependencyFactory dependencyFactory)
		{
			dependencyFactory.RegisterTypeAsSingleton<Libs.Abstractions.Mapping.IMapperConfig, TrafficEventManagerMappings>(typeof(TrafficEventManagerMappings).FullName);

			dependencyFactory.RegisterType<INotificationHistoryProvider, NotificationHistoryProvider>(typeof(NotificationHistoryProvider).FullName);
			dependencyFactory.RegisterType<IQuery<NotificationHistoryEntryDataModel>, NotificationHistorySelect>();
			dependencyFactory.RegisterType<IMassiveCommand<NotificationHistoryMassiveCommandDto>, NotificationHistoryAddOrUpdate>();
			dependencyFactory.RegisterType<IDeleteCommand<NotificationHistoryEntryDataModel>, ClearNotificationHistory>();

			// Events Clear
			dependencyFactory.RegisterType<IQuery<EventsClearResultDataModel>, EventsClearCmd>();
			// EventsClearProvider receives its IQuery<EventsClearResultDataModel> through the
			// registration above, which resolves to EventsClearCmd.
			dependencyFactory.RegisterType<IEventsClearProvider, EventsClearProvider>(typeof(EventsClearProvider).FullName);


			return dependencyFactory;
		}
	}
}
