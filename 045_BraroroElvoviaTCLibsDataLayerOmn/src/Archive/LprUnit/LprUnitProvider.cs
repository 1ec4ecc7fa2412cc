/*
 * Passes the LPR unit select, the parameter select and the insert, update and delete commands to
 * DeviceProviderBase without adding behaviour.
 */
using Newtonsoft.Json;
using Braroro.Elvovia.TC.Libs.Abstractions.Mapping;
using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.MemoryStorage;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Archive.LprUnit
{
    public class LprUnitProvider : DeviceProviderBase<LprUnitDto>
    {
        /// <summary>
        /// As for environment sensors, the parameter query is forwarded and the seventh base
        /// argument is null.
        /// </summary>
        public LprUnitProvider(
            IMapperResolver mapper,
            IDeviceSelect<LprUnitDto> deviceQuery,
            IDeviceParameterSelect parameterQuery
            , IInsertCommand<LprUnitDto> insertCommand
            , IUpdateCommand<LprUnitDto> updateCommand
            , IDeleteCommand<LprUnitDto> deleteCommand)
            : base(
                  mapper,
                  deviceQuery,
                  parameterQuery,
                  insertCommand,
                  updateCommand,
                  deleteCommand,
                  null)
        {
        }
    }
}
