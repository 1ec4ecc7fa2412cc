/*
 * Lists the latest temporary user-right request of each request chain in the Omnia database,
 * optionally narrowed by request id, requesting user, target user and status. The filter
 * properties are read when the query text is built, so they must be set before the query runs.
 * NeedsDeletion rows are always left out.
 */
using System.Collections.Generic;
using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataAccess.SqlServerClient;
using Braroro.Elvovia.TC.Libs.Abstractions.Mapping;
using Braroro.Elvovia.TC.Libs.DataModels.Users;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Users
{
    public class UserTempRolesListSelect : QueryBase<UserRolesRequest>, IUserTempRolesListSelect
    {            
        public UserTempRolesListSelect(ISqlServerLink link, IMapperResolver mapper) : base(link, mapper)
        {
            this.link.Database = "Omnia"; 
        }

        public int? RequestId { get; set; }

        public int? RequestingUserId { get; set; }

        public int? UserId { get; set; }

        public List<TempRequestStatus> RequestStatus { get; set; }

        /// <summary>
        /// The first CTE drops NeedsDeletion rows. The second pairs each remaining row with any
        /// child that names it as ParentRequestId, and only rows without a child are kept.
        /// Placeholder {1} receives the extra AND clauses.
        /// </summary>
        private const string queryString = @"WITH RecursiveRequests AS (
				SELECT 
					[RequestId],
					[RequestingUserId],
					[RequestTimestamp],
					[TargetUserId],
					[TargetAreaId],
					[TargetRoleId],
					[Note],
					[ResponseTimestamp],
					[RequestStatusId],
					[ExpirationTime],
					[ParentRequestId]
				FROM [dbo].[UR_TemporaryUserRightRequest]
				WHERE [RequestStatusId] != {0}
			),
			RequestsWithNextStates AS (
				SELECT 
					r1.*,
					r2.RequestStatusId AS NextState
				FROM RecursiveRequests r1
				LEFT JOIN [dbo].[UR_TemporaryUserRightRequest] r2 
					ON r1.RequestId = r2.ParentRequestId
			)
			SELECT 
				RequestId,
				RequestingUserId,
				RequestTimestamp,
				TargetUserId,
				TargetAreaId,
				TargetRoleId,
				Note,
				ResponseTimestamp,
				RequestStatusId,
				ExpirationTime,
				ParentRequestId
			FROM RequestsWithNextStates
			WHERE NextState IS NULL {1}
			ORDER BY RequestId;";

        protected override string GetExecuteQuery()
        {
            // Filters are appended after NextState IS NULL, so they narrow only the latest
            // requests: RequestId 7 returns nothing if request 7 has a child. For RequestId 7 and
            // UserId 3 the suffix is " AND RequestId = 7 AND TargetUserId = 3".
            var filters = string.Empty;
            if (RequestId.HasValue) filters += " AND RequestId = " + RequestId.Value;
            if (RequestingUserId.HasValue) filters += " AND RequestingUserId = " + RequestingUserId.Value;
            if (UserId.HasValue) filters += " AND TargetUserId = " + UserId.Value;
            // A null or empty status list adds no clause; otherwise the statuses' integer values
            // are joined with commas into an IN list.
            if (RequestStatus != null && RequestStatus.Count > 0) filters += " AND RequestStatusId IN (" + string.Join(",", RequestStatus.ConvertAll(s => (int)s)) + ")";
            return string.Format(queryString, (int)TempRequestStatus.NeedsDeletion, filters);
        }
    }
}
