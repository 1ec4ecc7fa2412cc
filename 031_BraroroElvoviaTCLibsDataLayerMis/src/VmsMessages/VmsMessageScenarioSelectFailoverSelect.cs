/*
 * Query object that runs dbo.EMM_ScenarioSelectFailoverList in the Mistic database. Each returned
 * row is mapped to VmsMessageScenarioSelectFailoverDto.
 */
using Braroro.Elvovia.TC.Libs.Abstractions.Mapping;
using Braroro.Elvovia.TC.Libs.DataAccess;
using System.Data;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Mistic.VmsMessages
{
    public class VmsMessageScenarioSelectFailoverSelect : QueryBase<VmsMessageScenarioSelectFailoverDto>, IVmsMessageSelect
    {
        public VmsMessageScenarioSelectFailoverSelect(DataAccess.SqlServerClient.ISqlServerLink link, IMapperResolver mapper) : base(link, mapper)
        {
            this.link.Database = "Mistic";
        }
        public Braroro.Elvovia.TC.Libs.DataModels.VmsMessageParameters Parameters { get; set; }
        protected override string GetExecuteQuery()
        {
            // Parameters must be set before execution. Its ScenarioId goes to @scenarioId and its
            // Id goes to @listType, both as ints.
            link.CommandType = CommandType.StoredProcedure;
            link.AddParameter("@scenarioId", Parameters.ScenarioId, SqlDbType.Int);
            link.AddParameter("@listType", Parameters.Id, SqlDbType.Int);
            return "dbo.EMM_ScenarioSelectFailoverList";
        }
    }
}
