/*
 * Query object that calls [dbo].[LM_GetScenarioPanelsByStreet] on the Mistic database for one
 * street and maps the rows to LM_ScenarioPanel.
 */
using Braroro.Elvovia.TC.Libs.Abstractions.Mapping;
using Braroro.Elvovia.TC.Libs.DataAccess;
using System;
using System.Data;
namespace Braroro.Elvovia.TC.Libs.DataLayer.Mistic.LCSEngine.LaneManagement
{
    public class LaneManagementScenarioPanelSelect : QueryBase<DataModels.LaneManagement.LM_ScenarioPanel>, ILaneManagementScenarioPanelSelect
    {
        public LaneManagementScenarioPanelSelect(DataAccess.SqlServerClient.ISqlServerLink link, IMapperResolver mapper) : base(link, mapper)
        {
            this.link.Database = "Mistic";
        }

        public int StreetId { get; set; }

        protected override string GetExecuteQuery()
        {
            link.CommandType = CommandType.StoredProcedure;
            link.AddParameter("@streetId", StreetId, SqlDbType.Int);
            link.AddParameter("@json", DBNull.Value, ParameterDirection.Output, SqlDbType.NVarChar, -1);
            return "[dbo].[LM_GetScenarioPanelsByStreet]";
        }
    }
}
