using Braroro.Elvovia.TC.Libs.Abstractions.Mapping;
using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataAccess.SqlServerClient;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Archive
{
    /// <summary>
    /// Select command for VideoBasedIncidentDetector.
    /// </summary>
    /// <seealso cref="Braroro.Elvovia.TC.Libs.DataAccess.QueryBase{Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Archive.VideoBasedIncidentDetectorDto}" />
    public class VideoBasedIncidentDetectorSelect : QueryBase<VideoBasedIncidentDetectorDto>
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="VideoBasedIncidentDetectorSelect"/> class.
        /// </summary>
        /// <param name="link">The link.</param>
        /// <param name="mapper">The mapper.</param>
        public VideoBasedIncidentDetectorSelect(ISqlServerLink link, IMapperResolver mapper)
            : base(link, mapper)
        {
            // The link is switched to the Omnia database before the select is built.
            this.link.Database = "Omnia";
        }

        /// <summary>
        /// Gets or sets the id of the VideoBasedIncidentDetector device to be selected.
        /// </summary>
        /// <value>
        /// The VideoBasedIncidentDetector identifier.
        /// </value>
        public int VideoBasedIncidentDetectorId { get; set; }

        /// <summary>
        /// Gets the json value to insert by concrete driver, implemented method calls the provided method call function.
        /// </summary>
        /// <returns>
        /// Json value that should be inserted into data base when calling <see cref="M:Braroro.Elvovia.TC.Libs.DataAccess.QueryBase`1.Execute" /> or property if driver is streaming
        /// </returns>
        protected override string GetExecuteQuery()
        {
            // When VideoBasedIncidentDetectorId is left unset, 0 is passed. The shared base query
            // decides what that selects.
            var query = Commons.GetBaseSelectQuery(this.VideoBasedIncidentDetectorId, Omnia.OmniaDeviceType.VbidUnit);
            // D is the device table alias from the base query. The AS aliases match dto property
            // names such as GuiId and CameraId, so renaming a property needs the alias changed
            // too.
            return query.Replace("***Device fields***", $@"
                            ,D.[GuiID] AS GuiId
                            ,D.[IP]
                            ,D.[Url]
                            ,D.[CameraID] AS CameraId
                            ,D.[ArcId]
                            ,D.[CommunicationsTimeout]
                            ,D.[DisabledDiagnosticStatusValidation]
                            ");
        }
    }
}
