/*
 * Deletes an LPR unit from the Omnia database through the shared delete query builder. Only the
 * DTO's Id and the LprUnit device type are used.
 */
using Braroro.Elvovia.TC.Libs.Abstractions.Mapping;
using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataAccess.SqlServerClient;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Archive
{
    public class LprUnitDelete : CommandBase<LprUnitDto>, IDeleteCommand<LprUnitDto>
    {
        public LprUnitDelete(ISqlServerLink link) : base(link)
        {
            link.Database = "Omnia";

        }
        #region Protected Methods

        protected override string GetExecuteQuery(LprUnitDto dto)
        {

           return  Commons.GetDeleteQueryForDeviceType(dto.Id, OmniaDeviceType.LprUnit, this.link);

        }
        #endregion Protected Methods
    }
}
