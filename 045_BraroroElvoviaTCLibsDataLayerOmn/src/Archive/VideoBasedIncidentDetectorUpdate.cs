using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataAccess.SqlServerClient;
using System.Data;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Archive
{
    /// <summary>
    /// Update command for variable vbid unit entities.
    /// </summary>
    /// <seealso cref="Braroro.Elvovia.TC.Libs.DataAccess.CommandBase{Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Archive.VideoBasedIncidentDetectorDto}" />
    /// <seealso cref="Braroro.Elvovia.TC.Libs.DataAccess.IUpdateCommand{Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Archive.VideoBasedIncidentDetectorDto}" />
    public class VideoBasedIncidentDetectorUpdate : CommandBase<VideoBasedIncidentDetectorDto>, IUpdateCommand<VideoBasedIncidentDetectorDto>
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="VideoBasedIncidentDetectorUpdate"/> class.
        /// </summary>
        /// <param name="link">The link.</param>
        public VideoBasedIncidentDetectorUpdate(ISqlServerLink link)
            : base(link)
        {
            // The link is switched to the Omnia database before the update is built.
            this.link.Database = "Omnia";
        }

        /// <summary>
        /// Gets the json value to insert by concrete driver, implemented method calls the provided method call function.
        /// </summary>
        /// <param name="dto">The dto.</param>
        /// <returns>Json value that should be inserted into data base when calling <see cref="O:CommandBase`1.Execute" /> or property if driver is streaming</returns>
        protected override string GetExecuteQuery(VideoBasedIncidentDetectorDto dto)
        {
            // The base update query is built first and adds the shared parameters to this link.
            // The device parameters follow.
            var query = Commons.GetBaseUpdateQuery(dto, Omnia.OmniaDeviceType.VbidUnit, this.link);
            // The NVarChar lengths 255, 40 and 400 match those used by the insert command.
            this.link.AddParameter("@GuiID", dto.GuiId, SqlDbType.NVarChar, 255);
            this.link.AddParameter("@IP", dto.IP, SqlDbType.NVarChar, 40);
            this.link.AddParameter("@Url", dto.Url, SqlDbType.NVarChar, 400);
            this.link.AddParameter("@CameraId", dto.CameraId, SqlDbType.Int);
            this.link.AddParameter("@ArcId", dto.ArcId, SqlDbType.Int);
            this.link.AddParameter("@CommunicationsTimeout", dto.CommunicationsTimeout, SqlDbType.Int);
            this.link.AddParameter("@DisabledDiagnosticStatusValidation", dto.DisabledDiagnosticStatusValidation, SqlDbType.Bit);
            // These assignments extend the SET list of the base query. The dto's CameraId is
            // written to the CameraID column.
            return query.Replace("***Device fields***",
                            $@"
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
