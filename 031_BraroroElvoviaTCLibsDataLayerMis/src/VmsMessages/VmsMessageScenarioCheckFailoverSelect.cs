/*
 * Query object that runs dbo.EMM_ScenarioCheckFailoverAndCleanMsgs in the Mistic database for one
 * scenario. Each returned row is mapped to VmsMessageScenarioCheckFailoverDto.
 */
using Braroro.Elvovia.TC.Libs.Abstractions.Mapping;
using Braroro.Elvovia.TC.Libs.DataAccess;
using System.Data;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Mistic.VmsMessages
{
    public class VmsMessageScenarioCheckFailoverSelect : QueryBase<VmsMessageScenarioCheckFailoverDto>, IVmsMessageSelect
    {
        public VmsMessageScenarioCheckFailoverSelect(DataAccess.SqlServerClient.ISqlServerLink link, IMapperResolver mapper) : base(link, mapper)
        {
            this.link.Database = "Mistic";
        }
        public Braroro.Elvovia.TC.Libs.DataModels.VmsMessageParameters Parameters { get; set; }
        protected override string GetExecuteQuery()
        {
            // Parameters must be assigned before execution, and only its ScenarioId is read.
            link.CommandType = CommandType.StoredProcedure;
            link.AddParameter("@scenarioId", Parameters.ScenarioId, SqlDbType.Int);
            return "dbo.EMM_ScenarioCheckFailoverAndCleanMsgs";
        }
    }
}
