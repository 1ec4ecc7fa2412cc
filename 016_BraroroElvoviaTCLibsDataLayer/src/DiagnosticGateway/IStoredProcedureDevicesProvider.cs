/*
 * Data source counterpart of IStoredProcedureDevicesAgent with identical signatures; its paged
 * overload matches IStoredProcedurePaginatedProvider's only member exactly.
 */
using System;
using System.Data;

namespace Braroro.Elvovia.TC.Libs.DataLayer.DiagnosticGateway
{
    public interface IStoredProcedureDevicesProvider
    {
        DataTable Select(string storedProcedureName, int deviceId, DateTime? dateFrom, DateTime? dateTo);

        DataTable Select(int deviceId, DataTable origin, string sortField, string direction);

        DataTable Select(int startRow, int rowsInPage, string filter, string sortField, string direction,
            DataTable origin);
    }
}
