/*
 * Reads video-based incident detectors from the Omnia database using the shared select query for
 * DeviceType.VbidUnit. It adds seven device columns aliased to the DTO property names, such as
 * GuiID as GuiId.
 */
using Braroro.Elvovia.TC.Libs.Abstractions.Extensions;
using Braroro.Elvovia.TC.Libs.Abstractions.Mapping;
using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataAccess.SqlServerClient;
using Braroro.Elvovia.TC.Libs.DataModels.Adapters;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Archive.VideoBasedIncidentDetector
{
    public class VideoBasedIncidentDetectorSelect : QueryBase<VideoBasedIncidentDetectorDto>, IDeviceSelect<VideoBasedIncidentDetectorDto>
    {

        public VideoBasedIncidentDetectorSelect(ISqlServerLink link, IMapperResolver mapper) : base(link, mapper)
        {
            this.link.Database = "Omnia";
        }
        /// <summary>
        /// Set these before running: an Id above 0 and a non-null Guid each narrow the result,
        /// while 0 and null return every non-deleted detector.
        /// </summary>
        public int Id { get; set; }
        public string Guid { get; set; }

        protected override string GetExecuteQuery()
        {
            return DeviceType.VbidUnit.GetBaseSelectQuery(Id, Guid).Replace("***Device fields***",
                                    @"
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
