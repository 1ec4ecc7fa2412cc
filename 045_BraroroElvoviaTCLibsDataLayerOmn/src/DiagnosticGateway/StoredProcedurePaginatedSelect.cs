using System.Data;
using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataAccess.SqlServerClient;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.DiagnosticGateway
{
    /// <summary>
    /// Runs the stored procedure named by <see cref="StoredProcedureName"/> in the database named
    /// by <see cref="MisticDbName"/>.
    /// </summary>
    internal class StoredProcedurePaginatedSelect : QueryBase, IStoredProcedurePaginatedSelect
    {
        public StoredProcedurePaginatedSelect(ISqlServerLink link) : base(link)
        {
            link.CommandType = CommandType.StoredProcedure;
        }

        public string StoredProcedureName { get; set; }

        public string MisticDbName { get; set; }

        protected override string GetExecuteQuery()
        {
            link.Database = MisticDbName;
            return StoredProcedureName;
        }
    }
}
