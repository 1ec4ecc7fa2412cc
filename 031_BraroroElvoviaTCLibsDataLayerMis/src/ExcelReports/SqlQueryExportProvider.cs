/*
 * Runs a report's stored SQL and returns the raw rows. Select hands the report to the query
 * command through a callback, which sets it before the query text is built.
 */
using Braroro.Elvovia.TC.Libs.DataLayer.ExcelReports;
using System;
using System.Collections.Generic;
using System.Data;
using Braroro.Elvovia.TC.Libs.DataModels.ExcelReports;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Mistic.ExcelReports {
    /// <summary>
    /// SqlQueryExport provider implementation.
    /// </summary>
    public class SqlQueryExportProvider : ISqlQueryExportProvider {
        private readonly IQuerySqlQueryExport queryCommand;

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="queryCommand">Query provider.</param>
        public SqlQueryExportProvider(IQuerySqlQueryExport queryCommand) {
            this.queryCommand = queryCommand ?? throw new ArgumentNullException(nameof(queryCommand));
        }

        /// <inheritdoc/>
        public IEnumerable<DataRow> Select(ReportRequests report) {
            // The cast requires the resolved IQuerySqlQueryExport to be a SqlQueryExportSelect, as
            // registered; any other implementation throws InvalidCastException.
            return queryCommand.ExecuteFreeQuery(q => ((SqlQueryExportSelect)q).report = report);
        }
    }
}
