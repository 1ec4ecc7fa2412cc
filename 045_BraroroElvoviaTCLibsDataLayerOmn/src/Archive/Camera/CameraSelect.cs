/*
 * Reads cameras from the Omnia database using the shared device select built for DeviceType.Camera
 * and filtered by Id and Guid. It adds camera and map-label columns in place of the ***Device
 * fields*** marker.
 */
namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Archive.Camera
{
    using Braroro.Elvovia.TC.Libs.Abstractions.Mapping;
    using Braroro.Elvovia.TC.Libs.DataAccess;
    using Braroro.Elvovia.TC.Libs.DataAccess.SqlServerClient;

    public class CameraSelect : QueryBase<CameraDto>, IDeviceSelect<CameraDto>
    {
        #region Constructors

        public CameraSelect(ISqlServerLink link, IMapperResolver mapper)
            : base(link, mapper)
        {
            this.link.Database = "Omnia";
        }

        #endregion

        #region Properties

        /// <summary>
        /// Id and Guid are read when the query text is built, so they must be set before the query
        /// runs.
        /// </summary>
        public int Id { get; set; }
        public string Guid { get; set; }

        #endregion

        #region QueryBase methods

        protected override string GetExecuteQuery()
        {
            // The GuiId and LockedUserId aliases make the result names match CameraDto. The UI
            // columns refer to a UI alias, so the base select must join a table under that name or
            // the query fails.
            return QueryExtensions
                .GetBaseSelectQuery(DeviceType.Camera, Id, Guid)
                .Replace("***Device fields***", @"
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

        #endregion
    }
}
