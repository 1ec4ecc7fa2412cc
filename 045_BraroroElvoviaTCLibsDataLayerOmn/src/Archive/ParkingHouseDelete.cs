/*
 * Produces the delete statement for a parking house in the Omnia database by passing the DTO's Id,
 * the ParkingHouse device type and the link to the shared Commons helper.
 */
using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataAccess.SqlServerClient;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Archive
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
