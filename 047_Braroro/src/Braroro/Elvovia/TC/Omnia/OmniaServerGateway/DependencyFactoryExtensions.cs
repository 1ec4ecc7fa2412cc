/*
 * Registers the gateway's configuration sections, REST clients, event types and mapper
 * configuration in one dependency factory. A host's startup code can enable the whole gateway with
 * a single call before resolving any of these interfaces.
 */
using Braroro.Elvovia.Libs.DependencyInjection;
using Braroro.Elvovia.TC.Libs.Abstractions.Config;
using Braroro.Elvovia.TC.Libs.Abstractions.Mapping;
using Braroro.Elvovia.TC.Omnia.OmniaServerGateway.Cameras;
using Braroro.Elvovia.TC.Omnia.OmniaServerGateway.Config;
using Braroro.Elvovia.TC.Omnia.OmniaServerGateway.Events;
using Braroro.Elvovia.TC.Omnia.OmniaServerGateway.ParkingHouses;
using Braroro.Elvovia.TC.Omnia.OmniaServerGateway.TravelTimes;
using Braroro.Elvovia.TC.Omnia.OmniaServerGateway.VariableMessageSigns;

namespace Braroro.Elvovia.TC.Omnia.OmniaServerGateway
{
    public static class DependencyFactoryExtensions
    {
        public static IDependencyFactory UseOmniaServerGateway(this IDependencyFactory dependencyFactory)
        {
            // Each config interface is bound to its settings class; the clients below receive
            // these through their constructors, as VmsRestClient does with IGatewayConfig.
            dependencyFactory.RegisterConfig<IGatewayConfig, GatewayConfig>();
            dependencyFactory.RegisterConfig<ICamerasRestConfig, CamerasRestConfig>();
            dependencyFactory.RegisterConfig<ITravelTimeRestConfig, TravelTimeRestConfig>();
            dependencyFactory.RegisterConfig<IParkingHousesRestConfig, ParkingHousesRestConfig>();
            dependencyFactory.RegisterConfig<IAlarmsRestConfig, AlarmsRestConfig>();
            // The event agent's settings (EventsPath, map matching) are read from the same
            // "OmniaServerGateway" section through the WazeAdapter view of it.
            dependencyFactory.RegisterConfig<WazeAdapter.Config.IGatewayConfig, WazeAdapter.Config.GatewayConfig>();

            // These bindings use RegisterType without a singleton call, unlike the mapper
            // configuration below.
            dependencyFactory.RegisterType<ICameraRestClient, CameraRestClient>();
            dependencyFactory.RegisterType<IEventRestClient, EventRestClient>();
            dependencyFactory.RegisterType<ParkingHouses.IParkingHousesRestClient, ParkingHouses.ParkingHousesRestClient>();
            dependencyFactory.RegisterType<TravelTimes.ITravelTimesRestClient, TravelTimes.TravelTimesRestClient>();
            dependencyFactory.RegisterType<VariableMessageSigns.IVmsRestClient, VariableMessageSigns.VmsRestClient>();
            dependencyFactory.RegisterType<IAlarmRestClient, AlarmRestClient>();
            dependencyFactory.RegisterType<IActiveEvents, ActiveEvents>();
            dependencyFactory.RegisterType<IEventAgent, EventAgent>();
            // The mapper configuration is registered as a singleton keyed by the class's full
            // name.
            dependencyFactory.RegisterTypeAsSingleton<IMapperConfig, Mapping.MapperConfig>(typeof(Mapping.MapperConfig).FullName);

            // Returning the same factory lets startup code chain further registrations.
            return dependencyFactory;
        }
    }
}
