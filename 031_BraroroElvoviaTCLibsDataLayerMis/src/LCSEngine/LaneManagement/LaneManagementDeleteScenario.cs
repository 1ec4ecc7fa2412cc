/*
 * Command object that asks [dbo].[LM_DeleteScenario] in the Mistic database to delete one
 * scenario. The provider treats any returned row as success.
 */
using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataAccess.SqlServerClient;
using System.Data;
namespace Braroro.Elvovia.TC.Libs.DataLayer.Mistic.LCSEngine.LaneManagement
{
    public class LaneManagementDeleteScenario : QueryBase, ILaneManagementDeleteScenario
    {
        public int ScenarioId { get; set; }

        public LaneManagementDeleteScenario(ISqlServerLink link) : base(link)
        {
            link.Database = "Mistic";
        }

        protected override string GetExecuteQuery()
        {
            link.CommandType = CommandType.StoredProcedure;
            // ScenarioId must be set before execution; an unset value sends 0.
            link.AddParameter("@scenarioId", ScenarioId, SqlDbType.Int);
            return "[dbo].[LM_DeleteScenario]";
        }
    }
}
