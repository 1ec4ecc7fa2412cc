using System;
using System.Collections.Generic;
using System.Data;
using Braroro.Elvovia.TC.Libs.Abstractions.Mapping;
using Braroro.Elvovia.TC.Libs.DataAccess;

namespace Braroro.Elvovia.TC.Libs.DataLayer.ExcelReports
{
    /// <summary>
    /// Base class for query classes that retrieve data related to the Excel reports based on auto query in the DB.
    /// </summary>
    public abstract class QuerySqlQueryExport:QueryBase<DataRow>, IQuerySqlQueryExport
    {

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="link">Database link.</param>
        public QuerySqlQueryExport(IDatabaseLink link, IMapperResolver mapper) : base(link, mapper)
        {}
        
        /// <summary>
        /// Executes the query result as a a list of <see cref="DataRow"/>.
        /// </summary>
        /// <returns> enumeration containing the query results. </returns>
        public IEnumerable<DataRow> ExecuteFreeQuery(Action<IQuerySqlQueryExport> setProperties)
        {
            // Serializes calls so one caller's property setup cannot interleave with another's
            // query on this shared instance.
            lock (theLock)
            {
                // The properties must be set before GetExecuteQuery builds the SQL, so this step
                // stays first.
                if (setProperties != null)
                    setProperties(this);

                DataTable data = base.link.ExecuteQuery(this.GetExecuteQuery());
                List<DataRow> retVals = new List<DataRow>();
                
                // A null table yields an empty list instead of an exception.
                if (data != null)
                {
                    foreach (var item in data.Rows)
                        retVals.Add((DataRow)item);
                }
                return retVals;
            }
        }
    }
}
