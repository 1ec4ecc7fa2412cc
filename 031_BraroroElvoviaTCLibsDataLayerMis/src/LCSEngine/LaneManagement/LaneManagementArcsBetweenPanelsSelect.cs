/*
 * Reads the arc rows between two panels from the Mistic database. It passes both panel ids to a
 * stored procedure and maps the rows to LM_ArcsBetweenPanelsDto.
 */
using Braroro.Elvovia.TC.Libs.Abstractions.Mapping;
using Braroro.Elvovia.TC.Libs.DataAccess;
using System.Data;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Mistic.LCSEngine.LaneManagement
{
    public class LaneManagementArcsBetweenPanelsSelect : QueryBase<DataLayer.LCSEngine.LaneManagement.LM_ArcsBetweenPanelsDto>, ILaneManagementArcsBetweenPanelsSelect
    {
        public LaneManagementArcsBetweenPanelsSelect(DataAccess.SqlServerClient.ISqlServerLink link, IMapperResolver mapper) : base(link, mapper)
        {
            this.link.Database = "Mistic";
        }

        /// <summary>
        /// Set both ids before Execute; an id left unset stays 0 and is sent as 0.
        /// </summary>
        public int FirsPanelId { get; set; }
        public int LastPanelId { get; set; }

        protected override string GetExecuteQuery()
        {
            link.CommandType = CommandType.StoredProcedure;
            // FirsPanelId feeds @firstPanelId and LastPanelId feeds @lastPanelId, both sent as
            // int.
            link.AddParameter("@firstPanelId", this.FirsPanelId, SqlDbType.Int);
            link.AddParameter("@lastPanelId", this.LastPanelId, SqlDbType.Int);
            return "dbo.LM_GetArcsBetweenPanels";
        }
    }
}
