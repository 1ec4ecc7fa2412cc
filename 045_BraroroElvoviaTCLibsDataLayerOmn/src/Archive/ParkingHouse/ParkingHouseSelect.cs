/*
 * Reads parking houses by asking for the shared device select text for DeviceType.ParkingHouse.
 * Its field marker is filled with the parking house columns, read from the device table alias D.
 */
using Braroro.Elvovia.TC.Libs.Abstractions.Mapping;
using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataAccess.SqlServerClient;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Archive.ParkingHouse
{
    /// <summary>
    /// Selects parking houses.
    /// </summary>
    public class ParkingHouseSelect : QueryBase<ParkingHouseDto>, IDeviceSelect<ParkingHouseDto>
    {
        public ParkingHouseSelect(ISqlServerLink link, IMapperResolver mapper)
            : base(link, mapper)
        {
            link.Database = "Omnia";
        }

        /// <summary>
        /// Id and Guid are passed to the base select query as filters, so they must be set before
        /// the query text is built.
        /// </summary>
        public int Id { get; set; }

        public string Guid { get; set; }

        protected override string GetExecuteQuery()
        {
            return QueryExtensions.GetBaseSelectQuery(DeviceType.ParkingHouse, Id, Guid).Replace("***Device fields***",@"
                            ,D.[TotalPlaces]
                            ,D.[ReservedPlaces]
                            ,D.[NotReservedPlaces]
                            ,D.[CommunicationsTimeout]
                            ,D.[DisabledDiagnosticStatusValidation]
                            ");
        }
    }
}
