/*
 * Builds the UPDATE for a video-based incident detector from the shared update template. It binds
 * the GuiId, IP, Url, camera id and ArcId values plus the timeout and validation settings, then
 * splices matching SET assignments into the template's field placeholder.
 */
using Braroro.Elvovia.TC.Libs.DataAccess.SqlServerClient;
using System.Data;
using Braroro.Elvovia.TC.Libs.DataAccess;
using System;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Archive.VideoBasedIncidentDetector
{
    public class VideoBasedIncidentDetectorUpdate : CommandBase<VideoBasedIncidentDetectorDto>, IUpdateCommand<VideoBasedIncidentDetectorDto>
    {
        public VideoBasedIncidentDetectorUpdate(ISqlServerLink link)
            : base(link)
        {
            this.link.Database = "Omnia";
        }

        protected override string GetExecuteQuery(VideoBasedIncidentDetectorDto dto)
        {
            var sql = QueryExtensions.GetBaseUpdateQuery(link, dto);

            // The strings are sized at 255 for GuiID, 40 for IP and 400 for Url.
            link.AddParameter("@GuiID", dto.GuiId, SqlDbType.NVarChar, 255);
            link.AddParameter("@IP", dto.IP, SqlDbType.NVarChar, 40);
            link.AddParameter("@Url", dto.Url, SqlDbType.NVarChar, 400);
            link.AddParameter("@CameraId", dto.CameraId, SqlDbType.Int);
            link.AddParameter("@ArcId", dto.ArcId, SqlDbType.Int);
            link.AddParameter("@CommunicationsTimeout", dto.CommunicationsTimeout, SqlDbType.Int);
            link.AddParameter("@DisabledDiagnosticStatusValidation", dto.DisabledDiagnosticStatusValidation, SqlDbType.Bit);

            // Each @name in these assignments must match one bound above; @CameraId, for example,
            // writes the CameraID column. Every listed column takes the DTO's value on each
            // update.
            return sql.Replace("***Device fields***", @"
                    ,[GuiID] = @GuiID
                    ,[IP] = @IP
                    ,[Url] = @Url
                    ,[CameraID] = @CameraId
                    ,[ArcId] = @ArcId
                    ,[CommunicationsTimeout] = @CommunicationsTimeout
                    ,[DisabledDiagnosticStatusValidation] = @DisabledDiagnosticStatusValidation
                    ");
        }
    }
}
