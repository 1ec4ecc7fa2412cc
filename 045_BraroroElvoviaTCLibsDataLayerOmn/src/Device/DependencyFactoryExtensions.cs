/*
 * Registers the device data layer with the dependency factory: the mapping config, the provider,
 * the two commands and the list query. It returns the same factory so that calls can be chained.
 */
using Braroro.Elvovia.Libs.DependencyInjection;
using Braroro.Elvovia.TC.Libs.Abstractions.Mapping;
using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataLayer.Device;
using Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Users;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Device
{
    internal static class DependencyFactoryExtensions
    {
        internal static IDependencyFactory UseDataLayerDevices(this IDependencyFactory dependencyFactory)
        {
            // The mapping config is registered as a singleton keyed by its full type name, and the
            // provider is keyed the same way. The commands and the query are registered without a
            // name.
            dependencyFactory.RegisterTypeAsSingleton<IMapperConfig, DeviceMappings>(typeof(DeviceMappings).FullName);

            dependencyFactory.RegisterType<IDeviceProvider, DeviceProvider>(typeof(DeviceProvider).FullName);

            dependencyFactory.RegisterType<ICommand<TempDeviceAreaDto>, TempDeviceAreaCmd>();
            dependencyFactory.RegisterType<ITempDeviceAreaListSelect, TempDeviceAreaListSelect>();

            dependencyFactory.RegisterType<ICommand<DeleteTempDeviceAreaDto>, DeleteTempDeviceAreaCmd>();

            return dependencyFactory;
        }
    }
}
