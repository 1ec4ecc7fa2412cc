/*
 * Supplies the SQL for deleting a video based incident detector: the command base asks for a
 * statement per dto, and Commons builds it from the dto's Id, the VbidUnit device type and the
 * link.
 */
using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataAccess.SqlServerClient;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Archive.VideoBasedIncidentDetector
{
    public class VideoBasedIncidentDetectorDelete : CommandBase<VideoBasedIncidentDetectorDto>, IDeleteCommand<VideoBasedIncidentDetectorDto>
    {
        public VideoBasedIncidentDetectorDelete(ISqlServerLink link) : base(link)
        {
            this.link.Database = "Omnia";
        }

        protected override string GetExecuteQuery(VideoBasedIncidentDetectorDto dto)
        {
            return Commons.GetDeleteQueryForDeviceType(dto.Id, OmniaDeviceType.VbidUnit, link);
        }
    }
}
