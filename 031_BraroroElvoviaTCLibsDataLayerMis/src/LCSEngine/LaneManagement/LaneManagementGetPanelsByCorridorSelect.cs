/*
 * Lists the panel ids of one corridor through the LM_GetPanels4Corridor table function. The result
 * is typed as object, so the provider casts each item to DataRow.
 */
using Braroro.Elvovia.TC.Libs.Abstractions.Mapping;
using Braroro.Elvovia.TC.Libs.DataAccess;
namespace Braroro.Elvovia.TC.Libs.DataLayer.Mistic.LCSEngine.LaneManagement
{
    public class LaneManagementGetPanelsByCorridorSelect : QueryBase<object>, ILaneManagementGetPanelsByCorridorSelect
    {
        public int StreetId { get; set; }

        public LaneManagementGetPanelsByCorridorSelect( DataAccess.SqlServerClient.ISqlServerLink link,  IMapperResolver mapper) : base(link, mapper)
        {
            this.link.Database = "Mistic";
        }

        /// <summary>
        /// No CommandType is set here, so the link's current command type applies. StreetId is
        /// written into the text as a number.
        /// </summary>
        protected override string GetExecuteQuery()
        {
            return $@"SELECT PanelId FROM [dbo].[LM_GetPanels4Corridor]({StreetId})";
        }
    }
}
