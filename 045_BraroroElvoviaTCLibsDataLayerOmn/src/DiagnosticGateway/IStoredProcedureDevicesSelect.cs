using System;
using Braroro.Elvovia.TC.Libs.DataAccess;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.DiagnosticGateway
{
    /// <summary>
    /// Runs a named stored procedure for one device over an optional date range in the database
    /// that MisticDbName names.
    /// </summary>
    interface IStoredProcedureDevicesSelect : IQuery
    {
        /// <summary>
        ///     Gets/sets stored procedure name.
        /// </summary>
        string StoredProcedureName { get; set; }

        /// <summary>
        ///     Gets/sets device ID.
        /// </summary>
        int DeviceId { get; set; }

        /// <summary>
        ///     Gets/sets date from.
        /// </summary>
        DateTime? DateFrom { get; set; }

        /// <summary>
        ///     Gets/sets date to.
        /// </summary>
        DateTime? DateTo { get; set; }

        /// <summary>
        ///     Database name.
        /// </summary>
        string MisticDbName { get; set; }
    }
}
