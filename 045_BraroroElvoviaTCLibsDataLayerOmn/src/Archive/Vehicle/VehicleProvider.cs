/*
 * Creates a vehicle provider through the shared device provider base, passing it the mapper, the
 * vehicle select, the parameter select, and the insert, update and delete commands. All reading
 * and writing logic lives in that base.
 */
using Braroro.Elvovia.TC.Libs.Abstractions.Mapping;
using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataAccess.SqlServerClient;
using Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Notifications;
using Braroro.Elvovia.TC.Libs.DataModels;
using Braroro.Elvovia.TC.Libs.MemoryStorage;
using Braroro.Elvovia.TC.Libs.StatusMap;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Archive.Vehicle
{
    public class VehicleProvider : DeviceProviderBase<VehicleDto>
    {
        public VehicleProvider(IMapperResolver mapper,
            IDeviceSelect<VehicleDto> deviceQuery,
            IDeviceParameterSelect parameterQuery,
            IInsertCommand<VehicleDto> insertCommand,
            IUpdateCommand<VehicleDto> updateCommand,
            IDeleteCommand<VehicleDto> deleteCommand)
            : base(mapper, deviceQuery, parameterQuery, insertCommand, updateCommand, deleteCommand)
        {
        }
    }
}
