/*
 * Wires the parking sign select, parameter select and insert, update and delete commands into
 * DeviceProviderBase, passing null as its last constructor argument. All behaviour comes from the
 * base class.
 */
using Braroro.Elvovia.TC.Libs.Abstractions.Mapping;
using Braroro.Elvovia.TC.Libs.DataAccess;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Archive.ParkingSign
{
    public class ParkingSignProvider : DeviceProviderBase<ParkingSignDto>
    {
        public ParkingSignProvider(
            IMapperResolver mapper,
            IDeviceSelect<ParkingSignDto> deviceQuery,
            IDeviceParameterSelect parameterQuery,
            IInsertCommand<ParkingSignDto> insertCommand,
            IUpdateCommand<ParkingSignDto> updateCommand,
            IDeleteCommand<ParkingSignDto> deleteCommand)
            : base(mapper, deviceQuery, parameterQuery, insertCommand, updateCommand, deleteCommand, null)
        {
        }
    }
}
