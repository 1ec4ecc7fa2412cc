/*
 * Sets the status and LastUpdate of an existing simulation, found by external id and group, and
 * never inserts a row.
 */
using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataAccess.SqlServerClient;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Kpi {
    public class UpdateSimulationStatus : CommandBase<SimulationDto>, IUpdateSimulationStatus {
        public UpdateSimulationStatus(ISqlServerLink link)
            : base(link) {
            this.link.Database = "Omnia";
        }

        protected override string GetExecuteQuery(SimulationDto dto) {
            // The lookup uses IS NULL when GroupId is missing, because = NULL matches nothing. If
            // no simulation matches, @SimulationId stays NULL and the UPDATE changes no rows.
            return GetExecuteQuery($@"

            DECLARE @SimulationId INT

            {(!dto.GroupId.HasValue ? $"SELECT top(1) @SimulationId = SimulationID FROM [dbo].[Simulations] WHERE [ExternalSimulationID] = {dto.ExternalId} AND SimulationGroupID IS NULL" : $"SELECT top(1) @SimulationId = SimulationID FROM [dbo].[Simulations] WHERE [ExternalSimulationID] = {dto.ExternalId} AND SimulationGroupID = {dto.GroupId.Value}")}

            UPDATE [dbo].[Simulations]
            SET SimulationStatusID = {(int)dto.Status}, LastUpdate = getdate()
            where SimulationID = @SimulationId");
        }
    }
}
