using Braroro.Elvovia.TC.Libs.Abstractions.Mapping;
using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataAccess.SqlServerClient;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Archive
{
    /// <summary>
    /// Class represents Select parameters for selected device.
    /// </summary>
    public class ParkingSignParameterSelect : QueryBase<ParkingSignParameterDto>
    {
        /// <summary>
        /// <see cref="ParkingSignParameterSelect"/> ctor.
        /// </summary>
        /// <param name="link"><see cref="ISqlServerLink"/></param>
        public ParkingSignParameterSelect(ISqlServerLink link, IMapperResolver mapper) : base(link, mapper)
        {
            this.link.Database = "Omnia";
        }

        /// <summary>
        /// Gets generated SQL query.
        /// </summary>
        protected override string GetExecuteQuery()
        {
            // Selects the settings of all signs in one query, for grouping by sign id.
            return base.GetExecuteQuery(Commons.GetSelectQueryForDeviceParameters(OmniaDeviceType.ParkingSign));
        }
    }
}
