/*
 * Disables one VMS scenario in the Mistic database by setting its disabled flag.
 */
using System.Data;
using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataAccess.SqlServerClient;
using Braroro.Elvovia.TC.Libs.DataModels;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Mistic.VmsMessages
{
	public class VmsMessageScenarioUpdate : CommandBase<VmsMessageDto>, IUpdateCommand<VmsMessageDto>
	{
		public VmsMessageScenarioUpdate(ISqlServerLink link)
		  : base(link)
		{
			this.link.Database = "Mistic";
		}

		protected override string GetExecuteQuery(VmsMessageDto dto)
		{
			link.AddParameter("@Id", dto.Id, SqlDbType.Int);
			// Only the scenario row changes; queue entries it inserted stay as they are, unlike
			// VmsMessageScenarioUpdateExpiry, which also expires them.
			return @"
                UPDATE dbo.D_VMS_SCENARIO 
                SET  disabled = 1
                WHERE scenarioId = @Id
            ";
		}
	}
}
