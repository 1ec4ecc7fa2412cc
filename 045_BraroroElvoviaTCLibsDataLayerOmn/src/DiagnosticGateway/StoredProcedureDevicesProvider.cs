/*
 * Sets up and runs one device stored procedure through a single select object, and filters, sorts
 * and pages tables already read by handing them to StoredProcedurePaginatedProvider.Page.
 */
using System;
using System.Data;
using Braroro.Elvovia.TC.Libs.DataLayer.DiagnosticGateway;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.DiagnosticGateway
{
    /// <summary>
    /// Runs a device stored procedure in the Mistic database and filters or pages its result.
    /// </summary>
    internal class StoredProcedureDevicesProvider : IStoredProcedureDevicesProvider
    {
        /// <summary>
        /// Passed to the select on each call as the database to run in.
        /// </summary>
        private const string MisticDbName = "Mistic";

        private readonly IStoredProcedureDevicesSelect devicesSelect;

        public StoredProcedureDevicesProvider(IStoredProcedureDevicesSelect devicesSelect)
        {
            this.devicesSelect = devicesSelect ?? throw new ArgumentNullException(nameof(devicesSelect));
        }

        /// <summary>
        /// All five properties are written before Execute, so values left from an earlier call on
        /// the same select object are replaced, not kept.
        /// </summary>
        public DataTable Select(string storedProcedureName, int deviceId, DateTime? dateFrom, DateTime? dateTo)
        {
            devicesSelect.StoredProcedureName = storedProcedureName;
            devicesSelect.DeviceId = deviceId;
            devicesSelect.DateFrom = dateFrom;
            devicesSelect.DateTo = dateTo;
            devicesSelect.MisticDbName = MisticDbName;
            return devicesSelect.Execute();
        }

        /// <summary>
        /// The rows of one device (DeviceId column), sorted.
        /// </summary>
        public DataTable Select(int deviceId, DataTable origin, string sortField, string direction)
        {
            // A page size of origin.Rows.Count from row 0 takes every row the filter leaves; e.g.
            // deviceId 7 gives the filter DeviceId = 7.
            return StoredProcedurePaginatedProvider.Page(0, origin.Rows.Count, $"DeviceId = {deviceId}", sortField, direction, origin);
        }

        public DataTable Select(int startRow, int rowsInPage, string filter, string sortField, string direction, DataTable origin)
        {
            return StoredProcedurePaginatedProvider.Page(startRow, rowsInPage, filter, sortField, direction, origin);
        }
    }
}
