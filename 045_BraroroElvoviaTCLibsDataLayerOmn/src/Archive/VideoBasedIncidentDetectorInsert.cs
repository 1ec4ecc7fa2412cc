using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataAccess.SqlServerClient;
using System.Data;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Archive
{
    /// <summary>
    /// Insert command for variable vbid unit entities.
    /// </summary>
    /// <seealso cref="Braroro.Elvovia.TC.Libs.DataAccess.CommandBase{Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Archive.VideoBasedIncidentDetectorDto}" />
    /// <seealso cref="Braroro.Elvovia.TC.Libs.DataAccess.IInsertCommand{Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Archive.VideoBasedIncidentDetectorDto}" />
    public class VideoBasedIncidentDetectorInsert : CommandBase<VideoBasedIncidentDetectorDto>, IInsertCommand<VideoBasedIncidentDetectorDto>
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="VideoBasedIncidentDetectorInsert"/> class.
        /// </summary>
        /// <param name="link">The link.</param>
        public VideoBasedIncidentDetectorInsert(ISqlServerLink link)
            : base(link)
        {
            // The link is switched to the Omnia database before the insert statement is built.
            this.link.Database = "Omnia";
        }

        /// <summary>
        /// Gets the json value to insert by concrete driver, implemented method calls the provided method call function.
        /// </summary>
        /// <param name="dto">The dto.</param>
        /// <returns>Json value that should be inserted into data base when calling <see cref="O:CommandBase`1.Execute" /> or property if driver is streaming</returns>
        protected override string GetExecuteQuery(VideoBasedIncidentDetectorDto dto)
        {
            // The base insert query is built first and adds the shared parameters to this link.
            // The device parameters below must be added before execution.
            var query = Commons.GetBaseInsertQuery(dto, Omnia.OmniaDeviceType.VbidUnit, this.link);
            // The sizes 255, 40 and 400 set the declared NVarChar lengths and should stay in line
            // with the column widths.
            this.link.AddParameter("@GuiID", dto.GuiId, SqlDbType.NVarChar, 255);
            this.link.AddParameter("@IP", dto.IP, SqlDbType.NVarChar, 40);
            this.link.AddParameter("@Url", dto.Url, SqlDbType.NVarChar, 400);
            this.link.AddParameter("@CameraId", dto.CameraId, SqlDbType.Int);
            this.link.AddParameter("@ArcId", dto.ArcId, SqlDbType.Int);
            this.link.AddParameter("@CommunicationsTimeout", dto.CommunicationsTimeout, SqlDbType.Int);
            this.link.AddParameter("@DisabledDiagnosticStatusValidation", dto.DisabledDiagnosticStatusValidation, SqlDbType.Bit);
            // The column list and the value list fill two separate markers, so they must keep the
            // same order and count. The dto's CameraId goes to the CameraID column. The nullable
            // ArcId, CommunicationsTimeout and DisabledDiagnosticStatusValidation are passed as
            // they are.
            return query.Replace("***Device fields***",
                            $@"
                            ,[GuiID]
                            ,[IP]
                            ,[Url]
                            ,[CameraID]
                            ,[ArcId]
                            ,[CommunicationsTimeout]
                            ,[DisabledDiagnosticStatusValidation]
                            ")
                            .Replace("***Device values***", $@"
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
