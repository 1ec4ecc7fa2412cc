/*
 * Sets the status of one request in the Omnia database by calling a stored procedure with the
 * request ID and the new status as integer parameters.
 */
using System.Data;
using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataAccess.SqlServerClient;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Requests
{
    /// <summary>
    /// Registered as ICommand&lt;ChangeRequestStatusCmd&gt; and resolved by
    /// RequestsProvider.ChangeRequestStatus.
    /// </summary>
    public class ChangeRequestStatus : CommandBase<ChangeRequestStatusCmd>
    {
        public ChangeRequestStatus(ISqlServerLink link) : base(link)
        {
            this.link.Database = "Omnia";
        }

        protected override string GetExecuteQuery(ChangeRequestStatusCmd dto)
        {
            this.link.CommandType = CommandType.StoredProcedure;
            link.AddParameter("@requestId", dto.RequestId, SqlDbType.Int);
            link.AddParameter("@status", dto.Status, SqlDbType.Int);

            return "dbo.Requests_UpdateRequestStatus";
        }
    }
}
