/*
 * Runs a stored procedure chosen at run time in the Omnia database; the constructor fixes the
 * link's database and command type.
 */
using System.Data;
using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataAccess.SqlServerClient;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.DiagnosticGateway
{
    /// <summary>
    /// Runs the stored procedure named by <see cref="StoredProcedure"/> in the Omnia database.
    /// </summary>
    internal class GenericStoredProcedureQuery : QueryBase, IGenericStoredProcedureQuery
    {
        public GenericStoredProcedureQuery(ISqlServerLink link) : base(link)
        {
            link.Database = "Omnia";
            link.CommandType = CommandType.StoredProcedure;
        }

        public string StoredProcedure { get; set; }

        /// <summary>
        /// Returns the name as it was set and adds no parameters to the link.
        /// </summary>
        protected override string GetExecuteQuery()
        {
            return StoredProcedure;
        }
    }
}
