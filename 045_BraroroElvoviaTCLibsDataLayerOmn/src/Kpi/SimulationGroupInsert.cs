/*
 * Inserts one simulation group row with the caller's group id, taking the insert and update times
 * from the server clock.
 */
using Braroro.Elvovia.TC.Libs.Abstractions.Extensions;
using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataAccess.SqlServerClient;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Kpi {
    public class SimulationGroupInsert : CommandBase<SimulationGroupDto>, ISimulationGroupInsert {
        public SimulationGroupInsert(ISqlServerLink link)
            : base(link) {
            this.link.Database = "Omnia";
        }

        protected override string GetExecuteQuery(SimulationGroupDto dto) {
            // Unlike the simulation command, this is a plain INSERT with no existence check. The
            // description is quote-escaped, and StartTime is embedded unquoted, so
            // ToSqlStringLocal must give a complete SQL value.
            return GetExecuteQuery($@"
                INSERT INTO [dbo].[SimulationGroups]
                        ([SimulationGroupID]
                        ,[Description]
                        ,[SimulationStartTime]
                        ,[InsertDateTime]
                        ,[LastUpdate])
                VALUES ({dto.GroupID}, 
                    '{dto.Description?.Replace("'", "''")}', 
                    {dto.StartTime.ToSqlStringLocal()},
                    getdate(),
                    getdate())");

        }
    }
}
