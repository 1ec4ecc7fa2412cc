/*
 * Builds the INSERT statement for a parking house in Omnia. The shared insert query is extended by
 * replacing "***Device fields***" with the extra column names and "***Device values***" with the
 * matching parameter names, while the values themselves are bound on the link as typed parameters.
 */
using System.Data;
using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataAccess.SqlServerClient;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Archive
{
    public class ParkingHouseInsert : CommandBase<ParkingHouseDto>, IInsertCommand<ParkingHouseDto>
    {
        public ParkingHouseInsert(ISqlServerLink link) : base(link)
        {
            this.link.Database = "Omnia";
        }

        protected override string GetExecuteQuery(ParkingHouseDto dto)
        {
            // The base query is built first, with the same link that receives the device
            // parameters below.
            string query = Commons.GetBaseInsertQuery(dto, OmniaDeviceType.ParkingHouse, link);

            // The three place counts are non-nullable ints on the DTO, so a value is always bound
            // for them.
            this.link.AddParameter("@TotalPlaces", dto.TotalPlaces, SqlDbType.Int);
            this.link.AddParameter("@ReservedPlaces", dto.ReservedPlaces, SqlDbType.Int);
            this.link.AddParameter("@NotReservedPlaces", dto.NotReservedPlaces, SqlDbType.Int);

            // These two DTO properties are nullable, unlike the place counts above.
            this.link.AddParameter("@CommunicationsTimeout", dto.CommunicationsTimeout, SqlDbType.Int);
            this.link.AddParameter("@DisabledDiagnosticStatusValidation", dto.DisabledDiagnosticStatusValidation, SqlDbType.Bit);

            // The column list and the value list must stay in the same order, one parameter per
            // column; for example, the third column, NotReservedPlaces, pairs with the third
            // value, @NotReservedPlaces.
            return query.Replace("***Device fields***", @"
                            ,[TotalPlaces]
                            ,[ReservedPlaces]
                            ,[NotReservedPlaces]
                            ,[CommunicationsTimeout]
                            ,[DisabledDiagnosticStatusValidation]
                            ")
                        .Replace("***Device values***", @"
                            , @TotalPlaces
                            , @ReservedPlaces
                            , @NotReservedPlaces
                            , @CommunicationsTimeout
                            , @DisabledDiagnosticStatusValidation
                            ");
        }
    }
}
