/*
 * Registers the traffic-data layer with the dependency factory. The mapping config is registered
 * as a named singleton, then each of the four select queries is registered with its provider.
 * Queries have no name, and providers are keyed by their full type name. The same factory is
 * returned so calls can be chained.
 */
using Braroro.Elvovia.Libs.DependencyInjection;
using Braroro.Elvovia.TC.Libs.Abstractions.Mapping;
using Braroro.Elvovia.TC.Libs.DataLayer.Mistic.TrafficData;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Mistic.TrafficData
{
	internal static class DependencyFactoryExtensions
	{
		internal static IDependencyFactory UseDataLayerTrafficData(this IDependencyFactory dependencyFactory)
		{
			// The key is the class's full name, which keeps this config apart from other
			// IMapperConfig registrations.
			dependencyFactory.RegisterTypeAsSingleton<IMapperConfig, TrafficDataMappings>(typeof(TrafficDataMappings).FullName);

			// Each provider below takes the matching select interface in its constructor.
			dependencyFactory.RegisterType<ICalendarSelect, CalendarSelect>();
			dependencyFactory.RegisterType<DataLayer.TrafficData.ICalendarProvider, CalendarProvider>(typeof(CalendarProvider).FullName);

			dependencyFactory.RegisterType<IProfileSelect, ProfileSelect>();
			dependencyFactory.RegisterType<DataLayer.TrafficData.IProfileProvider, ProfileProvider>(typeof(ProfileProvider).FullName);

			dependencyFactory.RegisterType<IForecastSelect, ForecastSelect>();
			dependencyFactory.RegisterType<DataLayer.TrafficData.IForecastProvider, ForecastProvider>(typeof(ForecastProvider).FullName);

			dependencyFactory.RegisterType<INetworkStateSelect, NetworkStateSelect>();
			dependencyFactory.RegisterType<DataLayer.TrafficData.INetworkStateProvider, NetworkStateProvider>(typeof(NetworkStateProvider).FullName);

			return dependencyFactory;
		}
    }
}
