/*
 * Device DataTable queries: a named stored procedure for a device with optional dates, a sorted
 * selection from an existing table, or a filtered, sorted page of one.
 */
using System;
using System.Data;

namespace Braroro.Elvovia.TC.Libs.DataLayer.DiagnosticGateway
{
    public  interface IStoredProcedureDevicesAgent
    {
        DataTable Select(string storedProcedureName, int deviceId, DateTime? dateFrom, DateTime? dateTo);

        DataTable Select(int deviceId, DataTable origin, string sortField, string direction);

        DataTable Select(int startRow, int rowsInPage, string filter, string sortField, string direction,
            DataTable origin);
    }
}
