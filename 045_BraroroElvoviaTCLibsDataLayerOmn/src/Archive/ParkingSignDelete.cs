/*
 * Produces the delete statement for a parking sign in the Omnia database by passing the DTO's Id,
 * the ParkingSign device type and the link to the shared Commons helper.
 */
using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataAccess.SqlServerClient;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Archive
{
    public class ParkingSignDelete : CommandBase<ParkingSignDto>, IDeleteCommand<ParkingSignDto>
    {
        public ParkingSignDelete(ISqlServerLink link) : base(link)
        {
            this.link.Database = "Omnia";
        }

        protected override string GetExecuteQuery(ParkingSignDto dto)
        {
            return Commons.GetDeleteQueryForDeviceType(dto.Id, OmniaDeviceType.ParkingSign, link);
        }
    }
}
