/*
 * Returns all alignment-status rows that satisfy a SQL condition supplied by the caller, which is
 * placed verbatim after WHERE.
 */
using Braroro.Elvovia.TC.Libs.Abstractions.Mapping;
using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataAccess.SqlServerClient;
using System.Collections;
using System.Collections.Generic;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.EAMS
{
    public class EamsGisAlignmentStatusWithWhereClause
        : QueryBase<EamsGisAlignmentStatusDto>, IEamsGisAlignmentStatusWithWhereClause
    {
        public EamsGisAlignmentStatusWithWhereClause(ISqlServerLink link, IMapperResolver mapper)
            : base(link, mapper)
        {
            this.link.Database = "Omnia";
        }
        /// <summary>
        /// The text is spliced directly into the SQL, so it must be a valid SQL Server boolean
        /// expression over D_EamsGisAlignmentStatus columns, for example DeviceType = 'X'.
        /// </summary>
        public string WhereClause { get; set; }

        IEnumerable IEamsGisAlignmentStatusWithWhereClause.Execute()
        {
            return Execute();
        }

        /// <summary>
        /// When WhereClause is null, empty or whitespace, the condition (0=0) is used, which is
        /// true for every row; for example, a WhereClause of " " produces WHERE (0=0).
        /// </summary>
        protected override string GetExecuteQuery()
        {
            return $@"
                SELECT *
                FROM D_EamsGisAlignmentStatus
                WHERE {((string.IsNullOrWhiteSpace(WhereClause)) ? "(0=0)" : WhereClause)}";
        }
    }
}
