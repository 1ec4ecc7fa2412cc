/*
 * Updates a parking house by taking the shared device update text and filling its field marker
 * with SET assignments for the parking house columns.
 */
using System.Data;
using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataAccess.SqlServerClient;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Archive.ParkingHouse
{
    public class ParkingHouseUpdate : CommandBase<ParkingHouseDto>, IUpdateCommand<ParkingHouseDto>
    {
        public ParkingHouseUpdate(ISqlServerLink link)
            : base(link)
        {
            link.Database = "Omnia";
        }

        protected override string GetExecuteQuery(ParkingHouseDto dto)
        {
            // The base text is built on the same link first. The parameters added below are the
            // ones named in the assignments, so each name must match exactly.
            string query = QueryExtensions.GetBaseUpdateQuery(link, dto);
            link.AddParameter("@TotalPlaces", dto.TotalPlaces, SqlDbType.Int);
            link.AddParameter("@ReservedPlaces", dto.ReservedPlaces, SqlDbType.Int);
            link.AddParameter("@NotReservedPlaces", dto.NotReservedPlaces, SqlDbType.Int);
            link.AddParameter("@CommunicationsTimeout", dto.CommunicationsTimeout, SqlDbType.Int);
            link.AddParameter("@DisabledDiagnosticStatusValidation", dto.DisabledDiagnosticStatusValidation, SqlDbType.Bit);

            // Each assignment starts with a comma because it extends the base SET list. If the
            // marker is absent, Replace leaves the query unchanged and these columns are not
            // updated.
            return query.Replace("***Device fields***",@"
                    ,[TotalPlaces] = @TotalPlaces
                    ,[ReservedPlaces] = @ReservedPlaces
                    ,[NotReservedPlaces] = @NotReservedPlaces
                    ,[CommunicationsTimeout] = @CommunicationsTimeout
                    ,[DisabledDiagnosticStatusValidation] = @DisabledDiagnosticStatusValidation
                    ");
        }
    }
}
