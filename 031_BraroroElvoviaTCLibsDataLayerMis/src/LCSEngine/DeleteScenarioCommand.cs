/*
 * Deletes a scenario in the Mistic database. GetExecuteQuery switches the link to stored-procedure
 * mode, binds the dto's ScenarioId as @scenarioId and returns the procedure name
 * dbo.LM_DeleteScenario.
 */
using System.Data;
using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataAccess.SqlServerClient;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Mistic.LCSEngine
{
    internal class DeleteScenarioCommand: CommandBase<DeleteScenarioCommandDto>
    {
        public DeleteScenarioCommand(ISqlServerLink link)
            :
            base(link)
        {
            this.link.Database = "Mistic";
        }

        protected override string GetExecuteQuery(DeleteScenarioCommandDto dto)
        {
            link.CommandType = CommandType.StoredProcedure;
            link.AddParameter("@scenarioId", dto.ScenarioId);

            return "dbo.LM_DeleteScenario";
        }
    }
}
