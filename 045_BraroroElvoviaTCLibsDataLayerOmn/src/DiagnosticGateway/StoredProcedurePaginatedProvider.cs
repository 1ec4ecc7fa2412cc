using System;
using System.Data;
using Braroro.Elvovia.TC.Libs.Abstractions.Extensions;
using Braroro.Elvovia.TC.Libs.DataLayer.DiagnosticGateway;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.DiagnosticGateway
{
    /// <summary>
    /// Pages a table already read from a stored procedure: rows are filtered and sorted, then
    /// rowsInPage rows are taken from startRow (fewer at the end of the table).
    /// </summary>
    internal class StoredProcedurePaginatedProvider : IStoredProcedurePaginatedProvider
    {
        public DataTable Select(int startRow, int rowsInPage, string filter, string sortField, string direction, DataTable origin)
        {
            return Page(startRow, rowsInPage, filter, sortField, direction, origin);
        }

        internal static DataTable Page(int startRow, int rowsInPage, string filter, string sortField, string direction, DataTable origin)
        {
            var sort = string.IsNullOrEmpty(sortField) ? string.Empty : (sortField + " " + direction).Trim();
            var rows = new DataView(origin, filter, sort, DataViewRowState.CurrentRows).ToTable();
            return rows.ExportRows(startRow, Math.Max(0, Math.Min(rowsInPage, rows.Rows.Count - startRow)));
        }
    }
}
