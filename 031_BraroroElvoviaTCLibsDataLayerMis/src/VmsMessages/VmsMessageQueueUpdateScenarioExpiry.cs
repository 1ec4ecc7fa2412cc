/*
 * Runs the stored procedure EMM_CloseOpenMessgesOfScenarioClosed with no parameters; the dto is
 * not read.
 */
using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataAccess.SqlServerClient;
using System.Data;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Mistic.VmsMessages
{
    public class VmsMessageQueueUpdateScenarioExpiry : CommandBase<VmsMessageDto>, IUpdateCommand<VmsMessageDto>
    {
        public VmsMessageQueueUpdateScenarioExpiry(ISqlServerLink link) 
            : base(link)
        {
            this.link.Database = "Mistic";
        }

        protected override string GetExecuteQuery(VmsMessageDto dto)
        {
            // The returned string is a procedure name, so the command type must be StoredProcedure
            // for it to run.
            link.CommandType = CommandType.StoredProcedure;
            return @"EMM_CloseOpenMessgesOfScenarioClosed";
        }
    }
}
