/*
 * Reads controllers from the Omnia database with the shared device select for
 * DeviceType.Controller, filtered by the Id and Guid set before the query runs.
 */
namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Archive.Controller
{
    using Braroro.Elvovia.TC.Libs.Abstractions.Mapping;
    using Braroro.Elvovia.TC.Libs.DataAccess;
    using Braroro.Elvovia.TC.Libs.DataAccess.SqlServerClient;

    public class ControllerSelect : QueryBase<ControllerDto>, IDeviceSelect<ControllerDto>
    {
        #region Constructors

        public ControllerSelect(ISqlServerLink link, IMapperResolver mapper)
            : base(link, mapper)
        {
            this.link.Database = "Omnia";
        }

        #endregion

        #region Properties

        public int Id { get; set; }
        public string Guid { get; set; }

        #endregion

        #region QueryBase methods

        protected override string GetExecuteQuery()
        {
            // The ***Device fields*** marker is replaced with nothing, so only the base device
            // columns come back.
            return QueryExtensions
                .GetBaseSelectQuery(DeviceType.Controller, Id, Guid)
                .Replace("***Device fields***", @"");
        }

        #endregion
    }
}
