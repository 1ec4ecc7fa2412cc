/*
 * Calls stored procedures for a device through every IStoredProcedureDevicesProvider and merges
 * the providers' DataTables with the Union extension. One overload takes a procedure name, a
 * device id and optional date bounds. Another takes a device id, an origin table and an optional
 * sort. The third takes paging, filter and sort settings with an origin table.
 */
using System;
using System.Data;
using System.Linq;
using Braroro.Elvovia.TC.Libs.Abstractions.Extensions;
using Braroro.Elvovia.TC.Libs.DataLayer;
using Braroro.Elvovia.TC.Libs.DataModels;

namespace Braroro.Elvovia.TC.Libs.DataLayer.DiagnosticGateway
{
    public class StoredProcedureDevicesAgent : IStoredProcedureDevicesAgent
    {
        private readonly IDataProviderManager providerManager;

        public StoredProcedureDevicesAgent(IDataProviderManager providerManager)
        {
            this.providerManager = providerManager ?? throw new ArgumentNullException(nameof(providerManager));
        }

        public System.Data.DataTable Select(string storedProcedureName, int deviceId, DateTime? dateFrom, DateTime? dateTo)
        {
            var result =  this.providerManager.GetProviders<IStoredProcedureDevicesProvider>().Select(p => p.Select(storedProcedureName, deviceId, dateFrom, dateTo)).ToArray();
            return result?.Union();
        }

        /// <summary>
        /// sortField and direction default to empty strings, and those empty values reach the
        /// providers unchanged.
        /// </summary>
        public DataTable Select(int deviceId, DataTable origin, string sortField = "", string direction = "")
        {
            var result =  this.providerManager.GetProviders<IStoredProcedureDevicesProvider>().Select(p => p.Select(deviceId, origin, sortField, direction)).ToArray();
            return result?.Union();
        }

        /// <summary>
        /// startRow, rowsInPage, filter and the sort settings are handed to each provider, so the
        /// paging happens in the providers and not here.
        /// </summary>
        public DataTable Select(int startRow, int rowsInPage, string filter, string sortField, string direction, DataTable origin)
        {
            var result =  this.providerManager.GetProviders<IStoredProcedureDevicesProvider>().Select(p => p.Select(startRow, rowsInPage, filter, sortField, direction, origin)).ToArray();
            return result?.Union();
        }

    }
}
