/*
 * Lists parking sign parameter rows from the Omnia database. The constructor points the link at
 * that database, and GetExecuteQuery passes the Commons ParkingSign parameter SQL through the base
 * query for mapping to ParkingSignParameterDto.
 */
using Braroro.Elvovia.TC.Libs.Abstractions.Mapping;
using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataAccess.SqlServerClient;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Archive.ParkingSign
{
    public class ParkingSignParameterSelect : QueryBase<ParkingSignParameterDto>
    {
        public ParkingSignParameterSelect(ISqlServerLink link, IMapperResolver mapper) : base(link, mapper)
        {
            this.link.Database = "Omnia";
        }

        protected override string GetExecuteQuery()
        {
            return base.GetExecuteQuery(Commons.GetSelectQueryForDeviceParameters(OmniaDeviceType.ParkingSign));
        }
    }
}
