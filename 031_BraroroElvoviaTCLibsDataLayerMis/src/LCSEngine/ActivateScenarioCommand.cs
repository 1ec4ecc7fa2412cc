/*
 * Builds the SQL that enables or disables scenario rows in the Mistic table d_vms_scenario,
 * matched by their insert external id. GetExecuteQuery sets plain-text mode, binds @insertExtId
 * from the dto and returns one of two update statements, chosen by Enabled.
 */
using System.Data;
using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataAccess.SqlServerClient;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Mistic.LCSEngine
{
    internal class ActivateScenarioCommand: CommandBase<ActivateScenarioCommandDto>
    {
        public ActivateScenarioCommand(ISqlServerLink link)
            :
            base(link)
        {
            this.link.Database = "Mistic";
        }

        protected override string GetExecuteQuery(ActivateScenarioCommandDto dto)
        {
            link.CommandType = CommandType.Text;
            link.AddParameter("@insertExtId", dto.ScenarioInsertExtId);

            // Enabling clears the flag on just the row with the highest scenarioid for that id,
            // while disabling sets it on every matching row; with rows 7 and 9 sharing the id,
            // enabling changes only 9 but disabling changes both.
            return dto.Enabled
                ? "update d_vms_scenario set disabled = 0 where scenarioid = (select max(scenarioid) from d_vms_scenario where insertExtId = @insertExtId)"
                : "update d_vms_scenario set disabled = 1 where scenarioid in (select scenarioid from d_vms_scenario where insertExtId = @insertExtId)";
        }
    }
}
