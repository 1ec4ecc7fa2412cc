/*
 * Reads the active diversions from the Mistic database through a stored procedure, typed as
 * DiversionDto so the injected mapper can build DTOs.
 */
using System.Data;
using Braroro.Elvovia.TC.Libs.Abstractions.Mapping;
using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataAccess.SqlServerClient;
using Braroro.Elvovia.TC.Libs.DataLayer.Mistic.Diversion.Dto;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Mistic.Diversion
{
    public class DiversionActiveSelect : QueryBase<DiversionDto>
    {
        #region Public methods
        public DiversionActiveSelect(ISqlServerLink link, IMapperResolver mapper) : base(link, mapper)
        {
            base.link.Database = "Mistic";
            // With StoredProcedure, the string from GetExecuteQuery is taken as a procedure name,
            // not as SQL text.
            base.link.CommandType = CommandType.StoredProcedure;
        }
        #endregion
        #region Protected methods
        protected override string GetExecuteQuery()
        {
            return "DIV_GetActives";
        }
        #endregion
    }
}
