/*
 * Produces the parking-sign update statement. The shared base update text comes from Commons, the
 * five sign-specific values are bound as named parameters on the link, and the placeholder is
 * replaced with matching SET assignments.
 */
using System.Data;
using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataAccess.SqlServerClient;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Archive
{
    public class ParkingSignUpdate : CommandBase<ParkingSignDto>, IUpdateCommand<ParkingSignDto>
    {

        public ParkingSignUpdate(ISqlServerLink link) : base(link)
        {
            this.link.Database = "Omnia";
        }

        protected override string GetExecuteQuery(ParkingSignDto dto)
        {
            string sql = Commons.GetBaseUpdateQuery(dto, OmniaDeviceType.ParkingSign, this.link);
            // Each parameter name here must match a name in the replacement text below. The image
            // name is bound as NVarChar of length 255 and the diagnostic flag as Bit; the rest are
            // bound without an explicit type.
            this.link.AddParameter("@ParkingSignImageName", dto.ParkingSignImageName, SqlDbType.NVarChar, 255);
            this.link.AddParameter("@ParkingSignDisplayID", dto.ParkingSignDisplayID);
            this.link.AddParameter("@TextPeriod", dto.TextPeriod);
            this.link.AddParameter("@CommunicationsTimeout", dto.CommunicationsTimeout);
            this.link.AddParameter("@DisabledDiagnosticStatusValidation", dto.DisabledDiagnosticStatusValidation, SqlDbType.Bit);
            return sql.Replace("***Device fields***", @"
                    ,[ParkingSignImageName] = @ParkingSignImageName
                    ,[ParkingSignDisplayID] = @ParkingSignDisplayID
                    ,[TextPeriod] = @TextPeriod
                    ,[CommunicationsTimeout] = @CommunicationsTimeout
                    ,[DisabledDiagnosticStatusValidation] = @DisabledDiagnosticStatusValidation
                    ");
        }
    }
}
