/*
 * Looks up one Mistic system parameter through a stored procedure. LCSEngineProvider sets
 * ParamName, runs the query and keeps only the first row.
 */
using System.Data;
using Braroro.Elvovia.TC.Libs.Abstractions.Mapping;
using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataAccess.SqlServerClient;
using Braroro.Elvovia.TC.Libs.DataLayer.LCSEngine;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Mistic.LCSEngine
{
    /// <summary>
    /// One system parameter (Name, Value) found by its exact name.
    /// </summary>
    public class LCSGetSystemParameter : QueryBase<LCSSystemParameter>, IGetSystemParameter
    {
        public LCSGetSystemParameter(ISqlServerLink link, IMapperResolver mapper) : base(link, mapper)
        {
            this.link.Database = "Mistic";
        }

        /// <summary>
        /// Read when the call is built, so it must be set before Execute.
        /// </summary>
        public string ParamName { get; set; }

        protected override string GetExecuteQuery()
        {
            link.CommandType = CommandType.StoredProcedure;
            // Sent as nvarchar, so names with non-ASCII characters reach the procedure unchanged.
            link.AddParameter("@paramName", this.ParamName, SqlDbType.NVarChar);

            return "dbo.LCSEngine_GetSystemParameter";
        }
    }
}
