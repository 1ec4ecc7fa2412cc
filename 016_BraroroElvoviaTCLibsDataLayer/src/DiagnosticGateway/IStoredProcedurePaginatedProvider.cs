/*
 * Data source counterpart of IStoredProcedurePaginatedAgent with the same single paged Select.
 */
using System.Data;

namespace Braroro.Elvovia.TC.Libs.DataLayer.DiagnosticGateway
{
    public interface IStoredProcedurePaginatedProvider
    {
        DataTable Select(int startRow, int rowsInPage, string filter, string sortField, string direction,
            DataTable origin);
    }
}
