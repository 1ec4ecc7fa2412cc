/*
 * Creates a tunnel provider through the base constructor that takes only the mapper, the select
 * and the parameter select. No insert, update or delete command is passed for tunnels.
 */
using Braroro.Elvovia.TC.Libs.Abstractions.Mapping;
using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Archive.Vehicle;
using Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Notifications;
using Braroro.Elvovia.TC.Libs.DataModels;
using Braroro.Elvovia.TC.Libs.MemoryStorage;
using Braroro.Elvovia.TC.Libs.StatusMap;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Archive.Tunnel
{
    public class TunnelProvider : DeviceProviderBase<TunnelDto>
    {
        public TunnelProvider(IMapperResolver mapper, IDeviceSelect<TunnelDto> deviceQuery, IDeviceParameterSelect parameterQuery)
            : base(mapper, deviceQuery, parameterQuery)
        {
        }
    }
}
