/*
 * Builds the SQL update for a camera device. It first calls Commons.GetBaseUpdateQuery, which adds
 * the shared parameters to the link and returns the common script. It then adds the camera
 * parameters and splices their SET assignments into that script's "***Device fields***" marker.
 * The constructor points the link at the Omnia database.
 */
namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Archive
{
    using Braroro.Elvovia.TC.Libs.DataAccess.SqlServerClient;
    using System.Data;

    public class CameraUpdate : DataAccess.CommandBase<CameraDto>, DataAccess.IUpdateCommand<CameraDto>
    {
        public CameraUpdate(ISqlServerLink link) : base(link)
        {
            link.Database = "Omnia";
        }

        protected override string GetExecuteQuery(CameraDto dto)
        {
            string query = Commons.GetBaseUpdateQuery(dto, OmniaDeviceType.Camera, link);
            link.AddParameter("@GuiID", dto.GuiId, SqlDbType.NVarChar, 255);
            link.AddParameter("@IP", dto.IP, SqlDbType.NVarChar, 40);
            link.AddParameter("@Url", dto.Url, SqlDbType.NVarChar, 400);
            link.AddParameter("@Height", dto.Height, SqlDbType.Int);
            link.AddParameter("@Ptz", dto.Ptz, SqlDbType.Bit);
            link.AddParameter("@CameraSource", dto.CameraSource, SqlDbType.NVarChar, 255);
            link.AddParameter("@LockedUserID", dto.LockedUserId, SqlDbType.Int);
            link.AddParameter("@CommunicationsTimeout", dto.CommunicationsTimeout, SqlDbType.Int);
            link.AddParameter("@DisabledDiagnosticStatusValidation", dto.DisabledDiagnosticStatusValidation, SqlDbType.Bit);
            // The replacement is comma-led because the marker follows the LastUpdate assignment
            // and precedes WHERE in the base SET list. Every @name used here must match a
            // parameter added just above.
            return query.Replace("***Device fields***", @"
                    ,[GuiID] = @GuiID
                    ,[IP] = @IP
                    ,[Url] = @Url
                    ,[Height] = @Height
                    ,[Ptz] = @Ptz
                    ,[CameraSource] = @CameraSource
                    ,[LockedUserID] = @LockedUserID
                    ,[CommunicationsTimeout] = @CommunicationsTimeout
                    ,[DisabledDiagnosticStatusValidation] = @DisabledDiagnosticStatusValidation
                    ");
        }
    }
}
