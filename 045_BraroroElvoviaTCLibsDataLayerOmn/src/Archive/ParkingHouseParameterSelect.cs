using Braroro.Elvovia.TC.Libs.Abstractions.Mapping;
using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataAccess.SqlServerClient;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Archive
{
    /// <summary>
    /// Class represents Select parameters for selected device.
    /// </summary>
    public class ParkingHouseParameterSelect : QueryBase<ParkingHouseParameterDto>
    {
        /// <summary>
        /// <see cref="ParkingHouseParameterSelect"/> ctor.
        /// </summary>
        /// <param name="link"><see cref="ISqlServerLink"/></param>
        public ParkingHouseParameterSelect(ISqlServerLink link, IMapperResolver mapper) : base(link, mapper)
        {
            this.link.Database = "Omnia";
        }

        /// <summary>
        /// Gets generated SQL query.
        /// </summary>
        protected override string GetExecuteQuery()
        {
            // Selects the settings of all garages at once; the provider then assigns them to each
            // garage by id.
            return base.GetExecuteQuery(Commons.GetSelectQueryForDeviceParameters(OmniaDeviceType.ParkingHouse));
        }
    }
}
