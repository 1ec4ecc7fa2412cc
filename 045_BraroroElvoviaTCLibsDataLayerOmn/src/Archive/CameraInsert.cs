/*
 * Builds the insert query for one camera in the Omnia database. GetExecuteQuery first takes the
 * common insert text for the Camera device type from Commons. It then adds the camera-specific
 * values as typed parameters on the same link. Last, it splices the matching column list and
 * parameter list into two placeholder markers. The returned text names parameters that exist only
 * on this link, so text and link belong together.
 */
using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataAccess.SqlServerClient;
using Braroro.Elvovia.TC.Libs.DataLayer.Abstractions;
using System.Data;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Archive
{
    public class CameraInsert : CommandBase<CameraDto>, IInsertCommand<CameraDto>
    {
        public CameraInsert(ISqlServerLink link)
            :base(link)
        {
            this.link.Database = "Omnia";
        }

        protected override string GetExecuteQuery(CameraDto dto)
        {
            // Commons receives the link as well as the DTO, so the common part of the insert and
            // the camera part share one link.
            var query = Commons.GetBaseInsertQuery(dto, OmniaDeviceType.Camera, link);

            // Each name added here must appear in the values list below. NVarChar sizes bound the
            // text: for example, an IP longer than 40 characters does not fit the declared size of
            // @IP.
            link.AddParameter("@GuiID", dto.GuiId, SqlDbType.NVarChar, 255);
            link.AddParameter("@IP", dto.IP, SqlDbType.NVarChar, 40);
            link.AddParameter("@Url", dto.Url, SqlDbType.NVarChar, 400);
            link.AddParameter("@Height", dto.Height, SqlDbType.Int);
            link.AddParameter("@Ptz", dto.Ptz, SqlDbType.Bit);
            link.AddParameter("@CameraSource", dto.CameraSource, SqlDbType.NVarChar, 255);
            link.AddParameter("@LockedUserID", dto.LockedUserId, SqlDbType.Int);
            link.AddParameter("@CommunicationsTimeout", dto.CommunicationsTimeout, SqlDbType.Int);
            link.AddParameter("@DisabledDiagnosticStatusValidation", dto.DisabledDiagnosticStatusValidation, SqlDbType.Bit);

            // Replace swaps every occurrence of each marker. The column list and the value list
            // must keep the same order, because the nth column takes the nth value. If a marker is
            // absent from the common text, its list is left out without any error.
            return query
                    .Replace("***Device fields***",
                            @"
                            ,[GuiID]
                            ,[IP]
                            ,[Url]
                            ,[Height]
                            ,[Ptz]
                            ,[CameraSource]
                            ,[LockedUserID]
                            ,[CommunicationsTimeout]
                            ,[DisabledDiagnosticStatusValidation]
                            ")
                    .Replace("***Device values***",
                            @"
                            , @GuiID
                            , @IP
                            , @Url
                            , @Height
                            , @Ptz
                            , @CameraSource
                            , @LockedUserID
                            , @CommunicationsTimeout
                            , @DisabledDiagnosticStatusValidation
                            ");
        }
    }
}
