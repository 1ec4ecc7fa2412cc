/*
 * Sets imageId on every D_VMS_SCENARIO_DEFAULT row that matches scenarioId = dto.Id and styleId =
 * dto.StyleId. That can be several rows, one per module and page, or none at all, with no error.
 * It writes the imageId column that VmsMessageScenarioDefaultSelect reads back.
 */
using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataAccess.SqlServerClient;
using System.Data;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Mistic.VmsMessages
{
    //Update einer Preivew-IMage-ID in der Scenario-Standard-Tab.
    public class VmsMessageScenarioDefaultUpdate : CommandBase<VmsMessageDto>, IUpdateCommand<VmsMessageDto>
    {
        public VmsMessageScenarioDefaultUpdate(ISqlServerLink link) : base(link)
        {
            this.link.Database = "Mistic";
        }
        protected override string GetExecuteQuery(VmsMessageDto dto)
        {
            link.AddParameter("@Id", dto.Id, SqlDbType.Int);
            link.AddParameter("@StyleId", dto.StyleId, SqlDbType.Int);
            link.AddParameter("@ImageId", dto.ImageId, SqlDbType.NVarChar, 200);

            return @"
                UPDATE dbo.D_VMS_SCENARIO_DEFAULT
                SET  imageId = @ImageId
                WHERE scenarioId = @Id
                AND styleId = @StyleId
            ";
        }
    }
}
