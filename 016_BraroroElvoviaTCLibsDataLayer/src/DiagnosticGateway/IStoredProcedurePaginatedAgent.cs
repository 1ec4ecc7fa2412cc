/*
 * Returns a DataTable from an existing one, given start row, rows per page, filter and sort.
 */
using System.Data;

namespace Braroro.Elvovia.TC.Libs.DataLayer.DiagnosticGateway
{
    public  interface IStoredProcedurePaginatedAgent
    {
        DataTable Select(int startRow, int rowsInPage, string filter, string sortField, string direction,
            DataTable origin);
    }
}
