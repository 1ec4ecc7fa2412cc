/*
 * Builds the delete query for one camera. The constructor points the shared link at the Omnia
 * database, and GetExecuteQuery gives Commons only the DTO's Id, the Camera device type and that
 * link.
 */
using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataAccess.SqlServerClient;
using Braroro.Elvovia.TC.Libs.DataLayer.Abstractions;


namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Archive
{
    public class CameraDelete: CommandBase<CameraDto>, IDeleteCommand<CameraDto>
    {
        public CameraDelete(ISqlServerLink link)
            :base(link)
        {
            this.link.Database = "Omnia";
        }

        protected override string GetExecuteQuery(CameraDto dto)
        {
            return Commons.GetDeleteQueryForDeviceType(dto.Id, OmniaDeviceType.Camera, this.link);
        }
    }

}
