/*
 * Connects the intersection select and the insert, update and delete commands to
 * DeviceProviderBase, which holds the provider logic.
 */
using Newtonsoft.Json;
using Braroro.Elvovia.TC.Libs.Abstractions.Mapping;
using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.MemoryStorage;
using Braroro.Elvovia.TC.Libs.DataModels.Adapters;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Archive.Intersection
{
    public class IntersectionProvider : DeviceProviderBase<IntersectionDto>
    {
        /// <summary>
        /// No parameter query is taken. Both the third and the seventh base arguments are passed as
        /// null.
        /// </summary>
        public IntersectionProvider(
            IMapperResolver mapper,
            IDeviceSelect<IntersectionDto> deviceQuery
            , IInsertCommand<IntersectionDto> insertCommand
            , IUpdateCommand<IntersectionDto> updateCommand
            , IDeleteCommand<IntersectionDto> deleteCommand)
            : base(
                  mapper,
                  deviceQuery,
                  null,
                  insertCommand,
                  updateCommand,
                  deleteCommand,
                  null)
        {
        }
    }
}
