/*
 * Selects all columns of D_ServiceRequests filtered by a caller-supplied WHERE clause and maps the
 * rows to ServiceRequestAssetFaultDto.
 */
using System.Collections;
using System.Collections.Generic;
using System.Data.SqlClient;
using Braroro.Elvovia.TC.Libs.Abstractions.Extensions;
using Braroro.Elvovia.TC.Libs.Abstractions.Mapping;
using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataAccess.SqlServerClient;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.ServiceRequest
{
    public class ServiceRequestSelectWithWhereClause : QueryBase<ServiceRequestAssetFaultDto>, IServiceRequestSelectWithWhereClause
    {
        public ServiceRequestSelectWithWhereClause(ISqlServerLink link, IMapperResolver mapper) : base(link, mapper)
        {
            this.link.Database = "Omnia";
        }

        public string WhereClause { get; set; }

        /// <summary>
        /// Explicit implementation, so the interface's non-generic Execute returns the typed
        /// QueryBase result.
        /// </summary>
        IEnumerable IServiceRequestSelectWithWhereClause.Execute() => this.Execute();

        protected override string GetExecuteQuery()
        {
            // The clause text is inserted verbatim, so it must be valid T-SQL over
            // D_ServiceRequests columns. For a null, empty or whitespace clause, (0=0) is used,
            // which is true for every row.
            return
            $@"
                SELECT *
                FROM D_ServiceRequests
                WHERE {(string.IsNullOrWhiteSpace(WhereClause) ? "(0=0)" : WhereClause)}";         //if WhereClause missing then return all ID
        }
    }
}
