/*
 * Lists parking house parameter rows from the Omnia database. The constructor points the link at
 * that database, and GetExecuteQuery passes the Commons ParkingHouse parameter SQL through the
 * base query for mapping to ParkingHouseParameterDto.
 */
using Braroro.Elvovia.TC.Libs.Abstractions.Mapping;
using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataAccess.SqlServerClient;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Archive.ParkingHouse
{
    public class ParkingHouseParameterSelect : QueryBase<ParkingHouseParameterDto>
    {
        public ParkingHouseParameterSelect(ISqlServerLink link, IMapperResolver mapper) : base(link, mapper)
        {
            this.link.Database = "Omnia";
        }

        protected override string GetExecuteQuery()
        {
            return base.GetExecuteQuery(Commons.GetSelectQueryForDeviceParameters(OmniaDeviceType.ParkingHouse));
        }
    }
}
