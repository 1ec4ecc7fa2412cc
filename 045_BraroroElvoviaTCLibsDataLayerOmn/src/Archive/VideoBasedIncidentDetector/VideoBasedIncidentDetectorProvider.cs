/*
 * Passes the mapper resolver and the video-based incident detector's select, parameter select,
 * insert, update and delete commands into DeviceProviderBase, with null as the last argument. The
 * class adds no behaviour of its own; all work happens in the base class and the injected
 * commands.
 */
using Braroro.Elvovia.TC.Libs.Abstractions.Mapping;
using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataAccess.SqlServerClient;
using Braroro.Elvovia.TC.Libs.Json.Newtonsoft;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Archive.VideoBasedIncidentDetector
{
    public class VideoBasedIncidentDetectorProvider : DeviceProviderBase<VideoBasedIncidentDetectorDto>
    {
        public VideoBasedIncidentDetectorProvider(
            IMapperResolver mapper,
            IDeviceSelect<VideoBasedIncidentDetectorDto> deviceQuery,
            IDeviceParameterSelect parameterQuery,
            IInsertCommand<VideoBasedIncidentDetectorDto> insertCommand,
            IUpdateCommand<VideoBasedIncidentDetectorDto> updateCommand,
            IDeleteCommand<VideoBasedIncidentDetectorDto> deleteCommand) :
            base(mapper, deviceQuery, parameterQuery, insertCommand, updateCommand, deleteCommand, null)
        {

        }
    }
}
