/*
 * Inserts a camera by taking the shared device insert script from QueryExtensions and filling in
 * its camera placeholders. GetExecuteQuery first passes the link and the DTO to the base helper.
 * It then adds the camera parameters and swaps the ***Device fields*** and ***Device values***
 * markers for the camera column list and the matching parameter list.
 */
namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Archive.Camera
{
    using global::System.Data;

    using Braroro.Elvovia.TC.Libs.DataAccess;
    using Braroro.Elvovia.TC.Libs.DataAccess.SqlServerClient;

    public class CameraInsert : CommandBase<CameraDto>, IInsertCommand<CameraDto>
    {
        #region Constructors

        public CameraInsert(ISqlServerLink link)
            : base(link)
        {
            this.link.Database = "Omnia";
        }

        #endregion

        #region CommandBase methods

        protected override string GetExecuteQuery(CameraDto dto)
        {
            var t = QueryExtensions.GetBaseInsertQuery(this.link, dto);
            // Each parameter name here must match an @name in the values list below, or SQL Server
            // rejects the batch for an undeclared variable. String parameters carry explicit
            // sizes, such as NVarChar(40) for IP and NVarChar(400) for Url.
            this.link.AddParameter("@GuiID", dto.GuiId, SqlDbType.NVarChar, 255);
            this.link.AddParameter("@IP", dto.IP, SqlDbType.NVarChar, 40);
            this.link.AddParameter("@Url", dto.Url, SqlDbType.NVarChar, 400);
            this.link.AddParameter("@Height", dto.Height, SqlDbType.Int);
            this.link.AddParameter("@Ptz", dto.Ptz, SqlDbType.Bit);
            this.link.AddParameter("@CameraSource", dto.CameraSource, SqlDbType.NVarChar, 255);
            this.link.AddParameter("@LockedUserID", dto.LockedUserId, SqlDbType.Int);
            this.link.AddParameter("@CommunicationsTimeout", dto.CommunicationsTimeout, SqlDbType.Int);
            this.link.AddParameter("@DisabledDiagnosticStatusValidation", dto.DisabledDiagnosticStatusValidation, SqlDbType.Bit);
              
            // The column list and the value list must stay in the same order, since the nth column
            // receives the nth value. Each entry starts with a comma because it follows the base
            // device columns already in the template.
            var query = t.Replace("***Device fields***", @"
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
                .Replace("***Device values***", @"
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
            return query;
        }

        #endregion
    }
}
