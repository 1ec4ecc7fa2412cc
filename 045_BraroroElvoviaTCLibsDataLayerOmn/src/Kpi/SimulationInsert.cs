/*
 * Upserts one simulation row keyed by external simulation id and group id. A single-row source
 * built from the DTO is merged into the simulations table. A match updates status, description and
 * LastUpdate; otherwise a new row is inserted with type id 1 and both timestamps set to the same
 * server time.
 */
using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataAccess.SqlServerClient;
using System;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Kpi {
    public class SimulationInsert : CommandBase<SimulationDto>, ISimulationInsert {
        public SimulationInsert(ISqlServerLink link)
            : base(link) {
            this.link.Database = "Omnia";
        }

        protected override string GetExecuteQuery(SimulationDto dto) {
            // The ON clause treats two NULL group ids as equal, because = alone never matches
            // NULL, so external id 42 with no group updates the existing ungrouped 42. Status is
            // written as its enum number and IsBase as 1 or 0. IsBase and the type id are only set
            // on insert.
            return GetExecuteQuery($@"
				declare @now datetime = getdate();
	  
				merge [dbo].[Simulations] as target
                using (
	                select 
	                {(int) dto.Status} as SimulationStatusID, 
                    '{dto.Description?.Replace("'", "''")}' as Description,
	                {(dto.GroupId.HasValue ? $"{dto.GroupId.Value}" : "NULL")} as SimulationGroupID,
	                {Convert.ToInt32(dto.IsBase)} AS IsBase,
	                1 as SimulationTypeID,
	                @now as InsertDateTime,
	                @now as LastUpdate,
	                {dto.ExternalId} as ExternalSimulationID
                )
                as source 
                on target.ExternalSimulationID = source.ExternalSimulationID and (source.SimulationGroupID = target.SimulationGroupID or source.SimulationGroupID is null and target.SimulationGroupID is null)
                when matched then
                    update set SimulationStatusID = source.SimulationStatusID, LastUpdate = source.LastUpdate, Description = source.Description
                when not matched then
					insert
						([SimulationStatusID]
						,[Description]
						,[SimulationGroupID]
						,[IsBase]
						,[SimulationTypeID]
						,[InsertDateTime]
						,[LastUpdate]
						,[ExternalSimulationID])
					values (
						source.SimulationStatusID, 
						source.Description, 
						source.SimulationGroupID, 
						source.IsBase, 
						source.SimulationTypeID, 
						source.InsertDateTime, 
						source.LastUpdate, 
						source.ExternalSimulationID);
            ");
        }
    }
}
