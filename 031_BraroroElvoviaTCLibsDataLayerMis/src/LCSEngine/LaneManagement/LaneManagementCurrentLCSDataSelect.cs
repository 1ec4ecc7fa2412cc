/*
 * Fetches, for each panel of one corridor, its status row with statusType 2 together with the
 * stored base64 image, exposed as a Snapshot column. The result is an untyped DataTable.
 */
using System.Data;
using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataAccess.SqlServerClient;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Mistic.LCSEngine.LaneManagement
{
    public class LaneManagementCurrentLCSDataSelect : QueryBase, ILaneManagementCurrentLCSDataSelect
    {
        public LaneManagementCurrentLCSDataSelect(ISqlServerLink link) : base(link)
        {
            link.Database = "Mistic";
        }
        public int StreetId { get; set; }

        protected override string GetExecuteQuery()
        {
            link.CommandType = CommandType.Text;
            // The LEFT JOIN keeps panels that have no image, and Snapshot is then null. COLLATE on
            // both sides forces one collation onto the imageId comparison. The corridor's panels
            // come from the LM_GetPanels4Corridor function, with StreetId written into the text.
            return $@"SELECT
                    MtcS.panelId AS PanelId
	                ,CONVERT(varchar(max), IMG.base64Image) AS [Snapshot]
                FROM D_VMS_STATUS MtcS
                LEFT JOIN D_VMS_PANELS_IMAGES IMG ON MtcS.imageId COLLATE SQL_Latin1_General_CP1_CI_AS = IMG.imageId COLLATE SQL_Latin1_General_CP1_CI_AS
                WHERE MtcS.statusType = 2
                AND MtcS.panelId IN (SELECT PanelId FROM [LM_GetPanels4Corridor]({StreetId}))";
        }
    }
}
