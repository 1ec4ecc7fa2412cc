/*
 * Inserts a parking sign by filling the column and value markers of the shared device insert text
 * with the parking sign columns and the matching parameters.
 */
using System.Data;
using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataAccess.SqlServerClient;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Archive.ParkingSign
{
    public class ParkingSignInsert : CommandBase<ParkingSignDto>, IInsertCommand<ParkingSignDto>
    {
        public ParkingSignInsert(ISqlServerLink link)
            : base(link)
        {
            link.Database = "Omnia";
        }

        protected override string GetExecuteQuery(ParkingSignDto dto)
        {
            string query = QueryExtensions.GetBaseInsertQuery(link, dto);
            // The image name is sent as NVarChar with a length of 255. The display id and text
            // period are non-nullable and always carry a value, 0 when unset.
            link.AddParameter("@ParkingSignImageName", dto.ParkingSignImageName, SqlDbType.NVarChar, 255);
            link.AddParameter("@ParkingSignDisplayID", dto.ParkingSignDisplayID, SqlDbType.Int);
            link.AddParameter("@TextPeriod", dto.TextPeriod, SqlDbType.Int);
            link.AddParameter("@CommunicationsTimeout", dto.CommunicationsTimeout, SqlDbType.Int);
            link.AddParameter("@DisabledDiagnosticStatusValidation", dto.DisabledDiagnosticStatusValidation, SqlDbType.Bit);

            // The column and value lists are paired by position. Adding a field therefore means
            // adding it to both lists in the same place and adding its parameter above. Each entry
            // starts with a comma because it follows the base list.
            return query.Replace("***Device fields***",@"
                            ,[ParkingSignImageName]
                            ,[ParkingSignDisplayID]
                            ,[TextPeriod]
                            ,[CommunicationsTimeout]
                            ,[DisabledDiagnosticStatusValidation]
                            ").Replace("***Device values***",@"
                            , @ParkingSignImageName
                            , @ParkingSignDisplayID
                            , @TextPeriod
                            , @CommunicationsTimeout
                            , @DisabledDiagnosticStatusValidation
                            ");
        }
    }
}
