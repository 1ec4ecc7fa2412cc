/*
 * Supplies the SQL for deleting a parking house: the command base asks for a statement per dto,
 * and Commons builds it from the dto's Id, the ParkingHouse device type and the link.
 */
using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataAccess.SqlServerClient;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Archive.ParkingHouse
{
    public class ParkingHouseDelete : CommandBase<ParkingHouseDto>, IDeleteCommand<ParkingHouseDto>
    {
        public ParkingHouseDelete(ISqlServerLink link) : base(link)
        {
            this.link.Database = "Omnia";
        }

        protected override string GetExecuteQuery(ParkingHouseDto dto)
        {
            return Commons.GetDeleteQueryForDeviceType(dto.Id, OmniaDeviceType.ParkingHouse, link);
        }
    }
}
