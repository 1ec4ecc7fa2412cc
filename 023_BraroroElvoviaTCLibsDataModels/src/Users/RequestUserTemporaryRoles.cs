/*
 * Models temporary role requests: a request for a user, with timestamps, status and note, carries
 * a list of permission and area pairs. A filter class selects requests by request id, requesting
 * user, user and a set of statuses.
 */
using System;
using System.Collections.Generic;

namespace Braroro.Elvovia.TC.Libs.DataModels.Users
{
    [Serializable]
    public class RequestUserTemporaryRoles
    {
        public Int32? RequestId { get; set; }
        public Int32? RequestingUserId { get; set; }
        public Int32? UserId { get; set; }
        public DateTime? RequestTimestamp { get; set; }
        public DateTime? ExpirationTime { get; set; }
        public DateTime? ResponseTimestamp { get; set; }
        public TempRequestStatus RequestStatusId { get; set; }
        public String Note { get; set; }
        /// <summary>
        /// Roles is not initialized and is null until set.
        /// </summary>
        public List<RequestRole> Roles { get; set; }
        public TempRequestStatus SituationsStatus { get; set; }


    }

    [Serializable]
    public class RequestRole
    {
        public Int32 PermissionId { get; set; }
        public Int32 AreaId { get; set; }
    }

    [Serializable]
    public class RequestUserTempRolesFilter
    {
        public RequestUserTempRolesFilter()
        {
        }
        public Int32? RequestId { get; set; }
        public Int32? RequestingUserId { get; set; }
        public Int32? UserId { get; set; }
        /// <summary>
        /// RequestStatus holds several statuses rather than one; like the other filter fields it
        /// starts null.
        /// </summary>
        public List<TempRequestStatus> RequestStatus { get; set; }
    }
}
