/*
 * Reads rows typed as CheckQueueScenarioDto from the Mistic stored procedure
 * dbo.LM_CheckQueueScenario2, passing the value of ScenarioId as @scenarioId.
 */
using System;
using System.Data;
using Braroro.Elvovia.TC.Libs.Abstractions.Mapping;
using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataAccess.SqlServerClient;
using Braroro.Elvovia.TC.Libs.DataLayer.LCSEngine;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Mistic.LCSEngine
{
    class CheckQueueScenario : QueryBase<CheckQueueScenarioDto>, ICheckQueueScenario
    {
        public CheckQueueScenario(ISqlServerLink link, IMapperResolver mapper)
            :
            base(link, mapper)
        {
            this.link.Database = "Mistic";
        }

        /// <summary>
        /// GetExecuteQuery reads this value when it builds the call, so it must be set before the
        /// query runs; otherwise the default 0 is sent.
        /// </summary>
        public Int64 ScenarioId
        {
            get;
            set;
        }

        protected override string GetExecuteQuery()
        {
            link.CommandType = CommandType.StoredProcedure;
            link.AddParameter("@scenarioId", ScenarioId, SqlDbType.Int);
            return "dbo.LM_CheckQueueScenario2";
        }
    }
}
