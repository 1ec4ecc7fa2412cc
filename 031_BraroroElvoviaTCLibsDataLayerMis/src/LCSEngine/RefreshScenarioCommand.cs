/*
 * Sends a scenario id and a new stop time to a stored procedure on the Mistic database. Unlike the
 * queries here, it takes its values from the DTO passed to GetExecuteQuery, not from its own
 * properties. LCSEngineProvider.RefreshScenario builds that DTO and runs the command.
 */
using System.Data;
using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataAccess.SqlServerClient;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Mistic.LCSEngine
{
    /// <summary>
    /// Moves the stop time of a running scenario.
    /// </summary>
    internal class RefreshScenarioCommand : CommandBase<RefreshScenarioCommandDto>
    {
        public RefreshScenarioCommand(ISqlServerLink link)
            :
            base(link)
        {
            this.link.Database = "Mistic";
        }

        protected override string GetExecuteQuery(RefreshScenarioCommandDto dto)
        {
            link.CommandType = CommandType.StoredProcedure;
            link.AddParameter("@scenarioId", dto.ScenarioId);
            // SQL datetime stores time to steps of about 3 ms, so finer parts of StopTime are
            // rounded.
            link.AddParameter("@stopTime", dto.StopTime, SqlDbType.DateTime);

            return "dbo.LM_RefreshScenario";
        }
    }
}
