/*
 * Stores an image id on the scenario detail rows of one scenario and panel in the Mistic database.
 */
using System.Data;
using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataAccess.SqlServerClient;
using Braroro.Elvovia.TC.Libs.DataModels;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Mistic.VmsMessages
{
	public class VmsMessageScenarioDetailUpdate : CommandBase<VmsMessageDto>, IUpdateCommand<VmsMessageDto>
	{
		public VmsMessageScenarioDetailUpdate(ISqlServerLink link)
		  : base(link)
		{
			this.link.Database = "Mistic";
		}

		protected override string GetExecuteQuery(VmsMessageDto dto)
		{
			link.AddParameter("@Id", dto.Id, SqlDbType.Int);
			link.AddParameter("@PanelId", dto.PanelId, SqlDbType.Int);
			link.AddParameter("@ImageId", dto.ImageId, SqlDbType.NVarChar, 200);
			// Every detail row matching both scenarioId and panelId gets the same imageId, however
			// many there are; @Id carries the scenario id.
			return @"
                UPDATE dbo.D_VMS_SCENARIO_DETAILS
                SET  imageId = @ImageId
                WHERE scenarioId = @Id 
                AND panelId = @PanelId
            ";
		}
	}
}
