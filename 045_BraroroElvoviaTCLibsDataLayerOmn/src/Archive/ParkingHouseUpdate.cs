/*
 * Builds the UPDATE statement for a parking house in the Omnia database. It starts from the shared
 * update query for the ParkingHouse device type, binds the place counts and the timeout and
 * diagnostics fields as typed parameters on the link, and fills the "***Device fields***"
 * placeholder with matching SET assignments.
 */
using System.Data;
using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataAccess.SqlServerClient;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Archive
{
    public class ParkingHouseUpdate : CommandBase<ParkingHouseDto>, IUpdateCommand<ParkingHouseDto>
    {
        public ParkingHouseUpdate(ISqlServerLink link) : base(link)
        {
            this.link.Database = "Omnia";
        }

        protected override string GetExecuteQuery(ParkingHouseDto dto)
        {
            // The same link is handed to the shared builder, so its statement and the device
            // parameters below share one link.
            string query = Commons.GetBaseUpdateQuery(dto, OmniaDeviceType.ParkingHouse, link);

            // The place counts are non-nullable ints, so a value is always bound for them.
            this.link.AddParameter("@TotalPlaces", dto.TotalPlaces, SqlDbType.Int);
            this.link.AddParameter("@ReservedPlaces", dto.ReservedPlaces, SqlDbType.Int);
            this.link.AddParameter("@NotReservedPlaces", dto.NotReservedPlaces, SqlDbType.Int);
            
            // CommunicationsTimeout and DisabledDiagnosticStatusValidation are nullable on the
            // DTO.
            this.link.AddParameter("@CommunicationsTimeout", dto.CommunicationsTimeout, SqlDbType.Int);
            this.link.AddParameter("@DisabledDiagnosticStatusValidation", dto.DisabledDiagnosticStatusValidation, SqlDbType.Bit);

            // The leading commas append these assignments after the shared SET columns, and every
            // @name here must match a parameter added above.
            return query.Replace("***Device fields***", @"
                    ,[TotalPlaces] = @TotalPlaces
                    ,[ReservedPlaces] = @ReservedPlaces
                    ,[NotReservedPlaces] = @NotReservedPlaces
                    ,[CommunicationsTimeout] = @CommunicationsTimeout
                    ,[DisabledDiagnosticStatusValidation] = @DisabledDiagnosticStatusValidation
                    ");
        }
    }
}
