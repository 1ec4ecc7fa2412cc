/*
 * Inserts a parking house by taking the shared device insert text and filling its two markers with
 * the parking house columns and their parameters.
 */
using System.Data;
using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataAccess.SqlServerClient;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Archive.ParkingHouse
{
    public class ParkingHouseInsert : CommandBase<ParkingHouseDto>, IInsertCommand<ParkingHouseDto>
    {
        public ParkingHouseInsert(ISqlServerLink link)
            : base(link)
        {
            link.Database = "Omnia";
        }

        protected override string GetExecuteQuery(ParkingHouseDto dto)
        {
            // The base text is built on the same link before the parking house parameters are
            // added. It must contain both markers for these columns to be written.
            string query = QueryExtensions.GetBaseInsertQuery(link, dto);
            link.AddParameter("@TotalPlaces", dto.TotalPlaces, SqlDbType.Int);
            link.AddParameter("@ReservedPlaces", dto.ReservedPlaces, SqlDbType.Int);
            link.AddParameter("@NotReservedPlaces", dto.NotReservedPlaces, SqlDbType.Int);
            link.AddParameter("@CommunicationsTimeout", dto.CommunicationsTimeout, SqlDbType.Int);
            link.AddParameter("@DisabledDiagnosticStatusValidation", dto.DisabledDiagnosticStatusValidation, SqlDbType.Bit);

            // Columns and values are matched by position, so the two lists must keep the same
            // order. Each entry starts with a comma because it follows the base list. If a marker
            // is missing, Replace leaves the text unchanged, yet the parameters above are still
            // added.
            return query.Replace("***Device fields***",@"
                            ,[TotalPlaces]
                            ,[ReservedPlaces]
                            ,[NotReservedPlaces]
                            ,[CommunicationsTimeout]
                            ,[DisabledDiagnosticStatusValidation]
                            ").Replace("***Device values***",@"
                            , @TotalPlaces
                            , @ReservedPlaces
                            , @NotReservedPlaces
                            , @CommunicationsTimeout
                            , @DisabledDiagnosticStatusValidation
                            ");
        }
    }
}
