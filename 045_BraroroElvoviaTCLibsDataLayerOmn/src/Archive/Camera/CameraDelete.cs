/*
 * Supplies the SQL for deleting a camera: the command base asks for a statement per dto, and the
 * shared Commons helper builds it from the dto's Id, the Camera device type and the link.
 */
using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataAccess.SqlServerClient;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Archive.Camera
{
    public class CameraDelete : CommandBase<CameraDto>, IDeleteCommand<CameraDto>
    {
        public CameraDelete(ISqlServerLink link) : base(link)
        {
            this.link.Database = "Omnia";
        }

        protected override string GetExecuteQuery(CameraDto dto)
        {
            return Commons.GetDeleteQueryForDeviceType(dto.Id, OmniaDeviceType.Camera, link);
        }
    }
}
