/*
 * Wires the parking house select, parameter select and insert, update and delete commands into
 * DeviceProviderBase, passing null as its last constructor argument. All behaviour comes from the
 * base class.
 */
using Braroro.Elvovia.TC.Libs.Abstractions.Mapping;
using Braroro.Elvovia.TC.Libs.DataAccess;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Archive.ParkingHouse
{
    public class ParkingHouseProvider : DeviceProviderBase<ParkingHouseDto>
    {
        public ParkingHouseProvider(
            IMapperResolver mapper,
            IDeviceSelect<ParkingHouseDto> deviceQuery,
            IDeviceParameterSelect parameterQuery,
            IInsertCommand<ParkingHouseDto> insertCommand,
            IUpdateCommand<ParkingHouseDto> updateCommand,
            IDeleteCommand<ParkingHouseDto> deleteCommand)
            : base(mapper, deviceQuery, parameterQuery, insertCommand, updateCommand, deleteCommand, null)
        {
        }
    }
}
