/*
 * Builds the UPDATE statement for an LPR unit in the Omnia database. It takes the shared update
 * query for the LprUnit device type, binds the device-specific values as typed parameters on the
 * link, and fills the "***Device fields***" placeholder with matching SET assignments.
 */
using System.Data;
using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataAccess.SqlServerClient;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Archive
{
    public class LprUnitUpdate : CommandBase<LprUnitDto>, IUpdateCommand<LprUnitDto>
    {
        public LprUnitUpdate(ISqlServerLink link) : base(link)
        {
            this.link.Database = "Omnia";
        }

        protected override string GetExecuteQuery(LprUnitDto dto)
        {
            // The link is passed to the shared builder as well, so it uses the same link on which
            // the parameters below are added.
            string query = Commons.GetBaseUpdateQuery(dto, OmniaDeviceType.LprUnit, link);

            // The text columns are bound with fixed NVarChar lengths: GuiID 255, IP 40 and Url
            // 400.
            this.link.AddParameter("@GuiID", dto.GuiId, SqlDbType.NVarChar, 255);
            this.link.AddParameter("@IP", dto.IP, SqlDbType.NVarChar, 40);
            this.link.AddParameter("@Url", dto.Url, SqlDbType.NVarChar, 400);
            this.link.AddParameter("@CommunicationsTimeout", dto.CommunicationsTimeout, SqlDbType.Int);
            this.link.AddParameter("@DisabledDiagnosticStatusValidation", dto.DisabledDiagnosticStatusValidation, SqlDbType.Bit);

            // Each assignment begins with a comma so that it follows the shared columns in the SET
            // list, and every @name used here must match a parameter added above.
            return query.Replace("***Device fields***", @"
                    ,[GuiID] = @GuiID
                    ,[IP] = @IP
                    ,[Url] = @Url
                    ,[CommunicationsTimeout] = @CommunicationsTimeout
                    ,[DisabledDiagnosticStatusValidation] = @DisabledDiagnosticStatusValidation
                    ");
        }
    }
}
