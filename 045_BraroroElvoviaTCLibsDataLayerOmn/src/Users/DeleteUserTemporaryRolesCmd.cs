/*
 * Removes temporary user rights tied to a request and to every ancestor request above it in the
 * Omnia database. Only requests whose status is Deleted or Expired lose their rights.
 */
using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataAccess.SqlServerClient;
using System.Data;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Users
{
	public class DeleteUserTemporaryRolesCmd : CommandBase<DeleteUserTemporaryRolesDto>
	{
        /// <summary>
        /// The recursive CTE starts at request {0} and climbs ParentRequestId links until a parent
        /// id matches no row, such as NULL. For example, the chain 30 to 20 to 10 yields all three
        /// requests, and only those in status {1} or {2} have their rights deleted.
        /// </summary>
        private const string queryString = 
        @"WITH ParentRequest AS (
                SELECT RequestId, ParentRequestId, RequestStatusId
                FROM UR_TemporaryUserRightRequest
                WHERE RequestId = {0} 
                UNION ALL
                SELECT r.RequestId, r.ParentRequestId, r.RequestStatusId
                FROM UR_TemporaryUserRightRequest r
                JOIN ParentRequest pr ON r.RequestId = pr.ParentRequestId
            )
            DELETE FROM UR_TemporaryUserRight
            WHERE RequestId IN (
                SELECT DISTINCT RequestId
                FROM ParentRequest
                WHERE RequestStatusId IN ({1}, {2})
            );";

        public DeleteUserTemporaryRolesCmd(ISqlServerLink link)
			: base(link)
		{
            link.Database = "Omnia";
		}

        protected override string GetExecuteQuery(DeleteUserTemporaryRolesDto dto)
        {
            link.CommandType = CommandType.Text;

            // The two enum statuses are inserted into the text as their integer values.
            return string.Format(queryString, dto.RequestId,
                                                    (int)DataModels.Users.TempRequestStatus.Deleted,
                                                    (int)DataModels.Users.TempRequestStatus.Expired);
        }
	}
}
