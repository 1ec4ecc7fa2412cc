/*
 * Query contract for temporary user-role requests, with optional filters on request id, requesting
 * user, target user and a set of statuses. UserTempRolesListSelect treats a null or empty filter
 * as no filter.
 */
using System.Collections.Generic;
using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataModels.Users;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Users
{
    public interface IUserTempRolesListSelect : IQuery<UserRolesRequest>
    {
        int? RequestId { get; set; }

        int? RequestingUserId { get; set; }

        int? UserId { get; set; }

        List<TempRequestStatus> RequestStatus { get; set; }
    }
}
