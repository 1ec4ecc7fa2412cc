using Braroro.Elvovia.TC.Libs.DataAccess;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.DiagnosticGateway
{
    /// <summary>
    /// Query that runs a stored procedure chosen by name.
    /// </summary>
    interface IGenericStoredProcedureQuery : IQuery
    {
        /// <summary>
        ///     Gets/sets stored procedure name.
        /// </summary>
        string StoredProcedure { get; set; }
    }
}
