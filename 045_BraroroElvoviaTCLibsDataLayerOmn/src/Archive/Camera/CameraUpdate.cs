/*
 * Updates a camera by taking the shared device update script from QueryExtensions and filling its
 * ***Device fields*** marker with SET assignments for the camera columns, after adding the camera
 * parameters to the link. It writes the same nine camera columns that CameraInsert inserts.
 */
namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Archive.Camera
{
    using global::System.Data;

    using Braroro.Elvovia.TC.Libs.DataAccess;
    using Braroro.Elvovia.TC.Libs.DataAccess.SqlServerClient;

    public class CameraUpdate : CommandBase<CameraDto>, IUpdateCommand<CameraDto>
    {
        #region Constructors

        public CameraUpdate(ISqlServerLink link) 
            : base(link)
        {
            this.link.Database = "Omnia";
        }

        #endregion

        #region CommandBase methods

        protected override string GetExecuteQuery(CameraDto dto)
        {
            // The base helper gets the link and the DTO first, so the shared device part of the
            // update is prepared before the camera parameters are added.
            var t = QueryExtensions.GetBaseUpdateQuery(this.link, dto);
            this.link.AddParameter("@GuiID", dto.GuiId, SqlDbType.NVarChar, 255);
            this.link.AddParameter("@IP", dto.IP, SqlDbType.NVarChar, 40);
            this.link.AddParameter("@Url", dto.Url, SqlDbType.NVarChar, 400);
            this.link.AddParameter("@Height", dto.Height, SqlDbType.Int);
            this.link.AddParameter("@Ptz", dto.Ptz, SqlDbType.Bit);
            this.link.AddParameter("@CameraSource", dto.CameraSource, SqlDbType.NVarChar, 255);
            this.link.AddParameter("@LockedUserID", dto.LockedUserId, SqlDbType.Int);
            
            this.link.AddParameter("@CommunicationsTimeout", dto.CommunicationsTimeout, SqlDbType.Int);
            this.link.AddParameter("@DisabledDiagnosticStatusValidation", dto.DisabledDiagnosticStatusValidation, SqlDbType.Bit);
            // Each assignment starts with a comma because it follows the base device assignments
            // in the template. Adding a camera column takes both a parameter above and a line
            // here.
            return t.Replace("***Device fields***", @"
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

        #endregion
    }
}
