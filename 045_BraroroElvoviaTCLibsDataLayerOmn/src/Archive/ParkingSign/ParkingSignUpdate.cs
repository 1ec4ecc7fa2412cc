/*
 * Updates a parking sign by taking the shared device update text and filling its field marker with
 * SET assignments for the parking sign columns.
 */
using System.Data;
using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataAccess.SqlServerClient;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Archive.ParkingSign
{
    public class ParkingSignUpdate : CommandBase<ParkingSignDto>, IUpdateCommand<ParkingSignDto>
    {
        public ParkingSignUpdate(ISqlServerLink link)
            : base(link)
        {
            link.Database = "Omnia";
        }

        protected override string GetExecuteQuery(ParkingSignDto dto)
        {
            // The base text is built on the same link first. Each parameter added below must match
            // a name used in the assignments.
            string query =  QueryExtensions.GetBaseUpdateQuery(link, dto);
            link.AddParameter("@ParkingSignImageName", dto.ParkingSignImageName, SqlDbType.NVarChar, 255);
            link.AddParameter("@ParkingSignDisplayID", dto.ParkingSignDisplayID, SqlDbType.Int);
            link.AddParameter("@TextPeriod", dto.TextPeriod, SqlDbType.Int);
            link.AddParameter("@CommunicationsTimeout", dto.CommunicationsTimeout, SqlDbType.Int);
            link.AddParameter("@DisabledDiagnosticStatusValidation", dto.DisabledDiagnosticStatusValidation, SqlDbType.Bit);

            // Each assignment starts with a comma because it extends the base SET list. If the
            // marker is absent, Replace changes nothing and these columns stay untouched.
            return query.Replace("***Device fields***",@"
                    ,[ParkingSignImageName] = @ParkingSignImageName
                    ,[ParkingSignDisplayID] = @ParkingSignDisplayID
                    ,[TextPeriod] = @TextPeriod
                    ,[CommunicationsTimeout] = @CommunicationsTimeout
                    ,[DisabledDiagnosticStatusValidation] = @DisabledDiagnosticStatusValidation
                    ");
        }
    }
}
