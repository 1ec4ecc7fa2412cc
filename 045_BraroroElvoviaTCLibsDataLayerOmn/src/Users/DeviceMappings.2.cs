/*
 * Mapping configuration for the device data layer. It maps DeviceAreaDto to RequestDeviceArea,
 * builds DeviceAreaRequest through its Create method, and maps TempDeviceAreaDto to
 * RequestTemporaryDeviceArea. DeviceProvider relies on these when it maps command and query
 * results.
 */
using Braroro.Elvovia.TC.Libs.Abstractions.Mapping;
using Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Device;
using Braroro.Elvovia.TC.Libs.DataModels.Device;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Users
{
    public class DeviceMappings : Elvovia.TC.Libs.Mapping.AutoMapper.MapperConfiguration
    {
        protected override void InitializeConfiguration()
        {
            Configuration
                .Add<DeviceAreaDto, RequestDeviceArea>()
                .Map<DeviceAreaRequest>(DeviceAreaRequest.Create)

                .Add<TempDeviceAreaDto, RequestTemporaryDeviceArea>();
        }
    }
}
