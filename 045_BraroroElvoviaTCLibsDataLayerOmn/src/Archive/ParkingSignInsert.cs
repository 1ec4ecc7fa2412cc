/*
 * Builds the INSERT statement for a parking sign in Omnia. The shared insert query for the
 * ParkingSign type is extended by replacing "***Device fields***" with the extra column names and
 * "***Device values***" with the matching parameter names, while the values are bound on the link
 * as typed parameters.
 */
using System.Data;
using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataAccess.SqlServerClient;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Archive
{
    public class ParkingSignInsert : CommandBase<ParkingSignDto>, IInsertCommand<ParkingSignDto>
    {
        public ParkingSignInsert(ISqlServerLink link) : base(link)
        {
            this.link.Database = "Omnia";
        }

        protected override string GetExecuteQuery(ParkingSignDto dto)
        {
            // The base query is built first, with the same link that receives the device
            // parameters below.
            string query = Commons.GetBaseInsertQuery(dto, OmniaDeviceType.ParkingSign, link);

            // The image name is bound as NVarChar with a length of 255, and the display id and
            // text period are non-nullable ints.
            this.link.AddParameter("@ParkingSignImageName", dto.ParkingSignImageName, SqlDbType.NVarChar, 255);
            this.link.AddParameter("@ParkingSignDisplayID", dto.ParkingSignDisplayID, SqlDbType.Int);
            this.link.AddParameter("@TextPeriod", dto.TextPeriod, SqlDbType.Int);

            // These two DTO properties are nullable, unlike the three fields above.
            this.link.AddParameter("@CommunicationsTimeout", dto.CommunicationsTimeout, SqlDbType.Int);
            this.link.AddParameter("@DisabledDiagnosticStatusValidation", dto.DisabledDiagnosticStatusValidation, SqlDbType.Bit);

            // The column list and the value list must keep the same order; for example, the second
            // column, ParkingSignDisplayID, pairs with the second value, @ParkingSignDisplayID.
            return query.Replace("***Device fields***", @"
                            ,[ParkingSignImageName]
                            ,[ParkingSignDisplayID]
                            ,[TextPeriod]
                            ,[CommunicationsTimeout]
                            ,[DisabledDiagnosticStatusValidation]
                            ")
                        .Replace("***Device values***", @"
                            , @ParkingSignImageName
                            , @ParkingSignDisplayID
                            , @TextPeriod
                            , @CommunicationsTimeout
                            , @DisabledDiagnosticStatusValidation
                            ");
        }
    }
}
