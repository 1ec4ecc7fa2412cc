/*
 * Soft-deletes a controller in the Omnia database by its Id, using the shared delete query built
 * by Commons. The constructor sets the link's database before any command runs.
 */
namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Archive
{
    using Braroro.Elvovia.TC.Libs.DataAccess.SqlServerClient;
    using Braroro.Elvovia.TC.Libs.DataLayer.Omnia;

    /// <summary>
    /// Delete Controller
    /// </summary>
    public class ControllerDelete : DataAccess.CommandBase<ControllerDto>, DataAccess.IDeleteCommand<ControllerDto>
    {
        public ControllerDelete(ISqlServerLink link) : base(link)
        {
            link.Database = "Omnia";
        }

        protected override string GetExecuteQuery(ControllerDto dto)
        {
            return Commons.GetDeleteQueryForDeviceType(dto.Id, OmniaDeviceType.Controller, link);
        }
    }
}
