/*
 * Creates a subsystem provider through the shared device provider base, passing it the mapper, the
 * subsystem select, the parameter select, and the insert, update and delete commands. All reading
 * and writing logic lives in that base.
 */
using Braroro.Elvovia.TC.Libs.Abstractions.Mapping;
using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Notifications;
using Braroro.Elvovia.TC.Libs.DataModels;
using Braroro.Elvovia.TC.Libs.MemoryStorage;
using Braroro.Elvovia.TC.Libs.StatusMap;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Archive.System
{
    public class SystemProvider : DeviceProviderBase<SystemDto>
    {
        public SystemProvider(IMapperResolver mapper,
            IDeviceSelect<SystemDto> deviceQuery,
            IDeviceParameterSelect parameterQuery,
            IInsertCommand<SystemDto> insertCommand,
            IUpdateCommand<SystemDto> updateCommand,
            IDeleteCommand<SystemDto> deleteCommand)
            : base(mapper, deviceQuery, parameterQuery, insertCommand, updateCommand, deleteCommand)
        {
        }
    }
}
