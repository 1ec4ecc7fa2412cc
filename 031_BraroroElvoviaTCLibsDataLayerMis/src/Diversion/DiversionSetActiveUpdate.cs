/*
 * Activates a diversion scenario by calling a stored procedure with the scenario external id and
 * event code from the DTO. No other DTO field is sent.
 */
using System.Data;
using Braroro.Elvovia.TC.Libs.DataLayer.Mistic.Diversion.Dto;
using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataAccess.SqlServerClient;


namespace Braroro.Elvovia.TC.Libs.DataLayer.Mistic.Diversion
{
    public class DiversionSetActiveUpdate : CommandBase<DiversionDto>, IUpdateCommand<DiversionDto>
    {
        #region

        public DiversionSetActiveUpdate(ISqlServerLink link) : base(link)
        {
            base.link.Database = "Mistic";
        }

        #region Protected methods

        protected override string GetExecuteQuery(DiversionDto dto)
        {
            // Set here rather than in the constructor, so it is applied on each execution together
            // with the two parameters added below.
            base.link.CommandType = CommandType.StoredProcedure;
            link.AddParameter("@scenarioExtId", dto.ScenarioExtId, SqlDbType.Int);
            link.AddParameter("@eventCode", dto.EventCode, SqlDbType.NVarChar, 100);

            return "dbo.DIV_SetActivateScenario";
        }

        #endregion

        #endregion

    }
}
