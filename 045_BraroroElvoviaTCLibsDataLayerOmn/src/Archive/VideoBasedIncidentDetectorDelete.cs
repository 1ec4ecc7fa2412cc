using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataAccess.SqlServerClient;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Archive
{
    /// <summary>
    /// Remove command for VideoBasedIncidentDetector.
    /// </summary>
    /// <seealso cref="Braroro.Elvovia.TC.Libs.DataAccess.CommandBase{Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Archive.VideoBasedIncidentDetectorDto}" />
    /// <seealso cref="Braroro.Elvovia.TC.Libs.DataAccess.IDeleteCommand{Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Archive.VideoBasedIncidentDetectorDto}" />
    public class VideoBasedIncidentDetectorDelete : CommandBase<VideoBasedIncidentDetectorDto>, IDeleteCommand<VideoBasedIncidentDetectorDto>
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="VideoBasedIncidentDetectorDelete"/> class.
        /// </summary>
        /// <param name="link">The link.</param>
        public VideoBasedIncidentDetectorDelete(ISqlServerLink link)
            : base(link)
        {
            // The link is switched to the Omnia database before the delete statement is built.
            this.link.Database = "Omnia";
        }

        /// <summary>
        /// Gets the json value to insert by concrete driver, implemented method calls the provided method call function.
        /// </summary>
        /// <param name="dto">The dto.</param>
        /// <returns>
        /// Json value that should be inserted into data base when calling <see cref="O:CommandBase`1.Execute" /> or property if driver is streaming
        /// </returns>
        protected override string GetExecuteQuery(VideoBasedIncidentDetectorDto dto)
        {
            // The statement comes from the shared helper and is keyed only on the dto Id. All
            // other dto fields are ignored. The VbidUnit device type selects the target table.
            return Commons.GetDeleteQueryForDeviceType(dto.Id, Omnia.OmniaDeviceType.VbidUnit, this.link);
        }
    }
}
