/*
 * Builds the select query for cameras in the Omnia database. GetExecuteQuery starts from the
 * common camera select text for CameraId. It replaces the device-fields marker with camera columns
 * from the D alias and map label columns from the UI alias.
 */
using Braroro.Elvovia.TC.Libs.Abstractions.Mapping;
using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataAccess.SqlServerClient;
using Braroro.Elvovia.TC.Libs.DataLayer.Abstractions;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Archive
{
    public class CameraSelect : QueryBase<CameraDto>
    {
        /// <summary>
        /// Set this before the query text is built. It is the only value passed to Commons besides
        /// the Camera type.
        /// </summary>
        public int CameraId { get; set; }

        public CameraSelect(
                    ISqlServerLink link,
                    IMapperResolver mapper)
                    : base(link, mapper)
        {
            this.link.Database = "Omnia";
        }

        protected override string GetExecuteQuery()
        {
            // The AS aliases give GuiId and LockedUserId the casing of the CameraDto properties.
            // The other columns keep their database names.
            return Commons.GetBaseSelectQuery(CameraId, OmniaDeviceType.Camera)
                    .Replace("***Device fields***",
                            @"
                            ,D.[GuiID] AS GuiId
                            ,D.[IP]
                            ,D.[Url]
                            ,D.[Height]
                            ,D.[Ptz]
                            ,D.[CameraSource]
                            ,D.[LockedUserID] AS LockedUserId
                            ,D.[CommunicationsTimeout]
                            ,D.[PanelWidth]
                            ,D.[PanelHeight]
                            ,D.[DisabledDiagnosticStatusValidation]
                            ,UI.[MapLabelX]
                            ,UI.[MapLabelY]
                            ,UI.[MapLabelVisibility]
                            ,UI.[MapLabelColor]
                            ");
        }
    }
}
