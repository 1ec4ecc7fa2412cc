/*
 * Creates a stage provider through the shared device provider base, passing it the mapper, the
 * stage select, the parameter select, and the insert, update and delete commands. All reading and
 * writing logic lives in that base.
 */
using Braroro.Elvovia.TC.Libs.Abstractions.Mapping;
using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Notifications;
using Braroro.Elvovia.TC.Libs.DataModels;
using Braroro.Elvovia.TC.Libs.MemoryStorage;
using Braroro.Elvovia.TC.Libs.StatusMap;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Archive.Stage
{
    public class StageProvider : DeviceProviderBase<StageDto>
    {
        public StageProvider(IMapperResolver mapper,
            IDeviceSelect<StageDto> deviceQuery,
            IDeviceParameterSelect parameterQuery,
            IInsertCommand<StageDto> insertCommand,
            IUpdateCommand<StageDto> updateCommand,
            IDeleteCommand<StageDto> deleteCommand)
            : base(mapper, deviceQuery, parameterQuery, insertCommand, updateCommand, deleteCommand)
        {
        }
    }
}
