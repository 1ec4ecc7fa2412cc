using Braroro.Elvovia.TC.Libs.Abstractions.Mapping;
using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataAccess.SqlServerClient;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Archive
{
    /// <summary>
    /// Class represents ParkingHouse selection operation.
    /// </summary>
    public class ParkingHouseSelect : QueryBase<ParkingHouseDto>
    {
        /// <summary>
        /// Gets or sets element id.
        /// </summary>
        public int ParkingHouseId { get; set; }

        /// <summary>
        /// <see cref="ParkingHouseSelect"/> ctor.
        /// </summary>
        /// <param name="link"><see cref="ISqlServerLink"/></param>
        public ParkingHouseSelect(ISqlServerLink link, IMapperResolver mapper) : base(link, mapper)
        {
            // All commands of this set use the same database on the shared link.
            this.link.Database = "Omnia";
        }

        /// <summary>
        /// Gets generated SQL query
        /// </summary>
        protected override string GetExecuteQuery()
        {
            // Fills the shared select placeholder with garage columns; each starts with a comma
            // because it follows the base column list.
            return Commons.GetBaseSelectQuery(this.ParkingHouseId, OmniaDeviceType.ParkingHouse)
                .Replace("***Device fields***", @"
                            ,D.[TotalPlaces]
                            ,D.[ReservedPlaces]
                            ,D.[NotReservedPlaces]
                            ,D.[CommunicationsTimeout]
                            ,D.[DisabledDiagnosticStatusValidation]
                            ");
        }
    }
}
