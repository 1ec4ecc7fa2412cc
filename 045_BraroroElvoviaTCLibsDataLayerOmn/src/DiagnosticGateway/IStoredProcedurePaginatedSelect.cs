using Braroro.Elvovia.TC.Libs.DataAccess;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.DiagnosticGateway
{
    /// <summary>
    /// Runs a named paginated stored procedure in the database that MisticDbName names.
    /// </summary>
    interface IStoredProcedurePaginatedSelect : IQuery
    {
        /// <summary>
        ///     Gets/sets stored procedure name.
        /// </summary>
        string StoredProcedureName { get; set; }

        /// <summary>
        ///     Database name.
        /// </summary>
        string MisticDbName { get; set; }
    }
}
