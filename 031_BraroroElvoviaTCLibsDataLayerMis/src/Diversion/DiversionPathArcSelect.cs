/*
 * Reads the diversion path arcs from the Mistic database through a stored procedure, typed as
 * DiversionPathArcDto for the mapper.
 */
using System.Data;
using Braroro.Elvovia.TC.Libs.Abstractions.Mapping;
using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataAccess.SqlServerClient;
using Braroro.Elvovia.TC.Libs.DataLayer.Mistic.Diversion.Dto;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Mistic.Diversion
{
    public class DiversionPathArcSelect : QueryBase<DiversionPathArcDto>
    {
        #region Public methods
        public DiversionPathArcSelect(ISqlServerLink link, IMapperResolver mapper) : base(link, mapper)
        {
            base.link.Database = "Mistic";
            base.link.CommandType = CommandType.StoredProcedure;
        }
        #endregion
        #region Protected methods
        protected override string GetExecuteQuery()
        {
            // No parameters are added, so the procedure is called with no filter from this side.
            return "DIV_GetAll";
        }
        #endregion
    }
}
