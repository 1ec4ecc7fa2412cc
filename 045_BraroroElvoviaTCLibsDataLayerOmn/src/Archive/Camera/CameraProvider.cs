/*
 * Gives cameras the shared device provider behaviour by passing the injected select, parameter
 * query, and insert, update and delete commands to DeviceProviderBase. No disable command is
 * supplied; null is passed in its place.
 */
namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Archive.Camera
{
    using Braroro.Elvovia.TC.Libs.Abstractions.Mapping;
    using Braroro.Elvovia.TC.Libs.DataAccess;

    public class CameraProvider 
        : DeviceProviderBase<CameraDto>
    {
        #region Constructors

        public CameraProvider(IMapperResolver mapper,
            IDeviceSelect<CameraDto> deviceQuery,
            IDeviceParameterSelect parameterQuery,
            IInsertCommand<CameraDto> insertCommand,
            IUpdateCommand<CameraDto> updateCommand,
            IDeleteCommand<CameraDto> deleteCommand)

            : base(mapper,
                deviceQuery,
                parameterQuery,
                insertCommand,
                updateCommand,
                deleteCommand,
                null)
        {
        }

        #endregion
    }
}
