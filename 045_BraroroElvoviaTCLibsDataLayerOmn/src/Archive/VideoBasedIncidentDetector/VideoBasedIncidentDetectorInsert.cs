/*
 * Builds the insert script for a video-based incident detector. It takes the shared insert script,
 * which binds the common parameters on the link, then binds seven more and splices the matching
 * columns and values into its markers.
 */
using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataAccess.SqlServerClient;
using System.Data;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Archive.VideoBasedIncidentDetector
{
    public class VideoBasedIncidentDetectorInsert : CommandBase<VideoBasedIncidentDetectorDto>, IInsertCommand<VideoBasedIncidentDetectorDto>
    {
        public VideoBasedIncidentDetectorInsert(ISqlServerLink link) : base(link)
        {
            // Set on the injected link, the same link on which the base script and this class bind
            // their parameters.
            this.link.Database = "Omnia";
        }

        protected override string GetExecuteQuery(VideoBasedIncidentDetectorDto dto)
        {
            var deviceSql = link.GetBaseInsertQuery(dto);
            link.AddParameter("@GuiID", dto.GuiId, SqlDbType.NVarChar, 255);
            link.AddParameter("@IP", dto.IP, SqlDbType.NVarChar, 40);
            link.AddParameter("@Url", dto.Url, SqlDbType.NVarChar, 400);
            link.AddParameter("@CameraId", dto.CameraId, SqlDbType.Int);
            link.AddParameter("@ArcId", dto.ArcId, SqlDbType.Int);
            link.AddParameter("@CommunicationsTimeout", dto.CommunicationsTimeout, SqlDbType.Int);
            link.AddParameter("@DisabledDiagnosticStatusValidation", dto.DisabledDiagnosticStatusValidation, SqlDbType.Bit);

            // Columns and values are listed in the same order and each is led by a comma, because
            // the markers sit after LastUpdate and after GETDATE() in the base insert; every @name
            // matches a parameter bound above.
            return deviceSql.Replace("***Device fields***",
                                     @"
                            ,[GuiID]
                            ,[IP]
                            ,[Url]
                            ,[CameraID]
                            ,[ArcId]
                            ,[CommunicationsTimeout]
                            ,[DisabledDiagnosticStatusValidation]
                            ").Replace("***Device values***",
                                     @"
                            , @GuiID
                            , @IP
                            , @Url
                            , @CameraId
                            , @ArcId
                            , @CommunicationsTimeout
                            , @DisabledDiagnosticStatusValidation
                            ");
        }
    }
}
