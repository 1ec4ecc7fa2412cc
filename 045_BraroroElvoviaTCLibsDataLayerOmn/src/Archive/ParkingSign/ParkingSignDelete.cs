/*
 * Supplies the SQL for deleting a parking sign: the command base asks for a statement per dto, and
 * Commons builds it from the dto's Id, the ParkingSign device type and the link.
 */
using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataAccess.SqlServerClient;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Archive.ParkingSign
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
