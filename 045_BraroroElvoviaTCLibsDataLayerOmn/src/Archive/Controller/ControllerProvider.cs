/*
 * Gives controllers the shared device provider behaviour by passing the injected select, parameter
 * query, and insert, update, delete and disable commands to DeviceProviderBase. Unlike the camera
 * provider, it supplies a disable command. Since ControllerInsertOrUpdate implements both the
 * insert and the update interface, the same class may fill both roles, depending on registration.
 */
namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Archive.Controller
{
    using Braroro.Elvovia.TC.Libs.Abstractions.Mapping;
    using Braroro.Elvovia.TC.Libs.DataAccess;

    public class ControllerProvider : DeviceProviderBase<ControllerDto>
    {
        #region Constructors

        public ControllerProvider(
            IMapperResolver mapper,
            IDeviceSelect<ControllerDto> deviceQuery,
            IDeviceParameterSelect parameterQuery,
            IInsertCommand<ControllerDto> insertCommand,
            IUpdateCommand<ControllerDto> updateCommand,
            IDeleteCommand<ControllerDto> deleteCommand,
            IDisableCommand<ControllerDto> disableCommand)
            : base(
                mapper,
                deviceQuery,
                parameterQuery,
                insertCommand,
                updateCommand,
                deleteCommand,
                disableCommand)
        {
        }

        #endregion
    }
}
