using System;


namespace Braroro.Elvovia.TC.Libs.DataModels.Users
{
    /// <summary>
    /// One row per requested role, linked back to its request by ParentRequestId.
    /// </summary>
    [Serializable]
    public class UserRolesRequest
    {
        /**
		* Primary key for temporary permission requests
		*/
        public Int32 RequestId { get; set; }
        /**
         * Requesting User Id
         */
        public Int32? RequestingUserId { get; set; }
        /**
         * Datetime of the request
         */
        public DateTime? RequestTimestamp { get; set; }
        /**
         * Id of the target user to which roles are assigned
         **/
        public Int32? TargetUserId { get; set; }
        /**
         * Id of the target area on which roles are assigned
         **/
        public Int32? TargetAreaId { get; set; }
        /**
         * Id of the target role to assign
         **/
        public Int32? TargetRoleId { get; set; }
        /**
         * Reason of request
         */
        public String Note { get; set; }
        /**
         *Datetime of the response
         */
        public DateTime? ResponseTimestamp { get; set; }
        /**
         * Id of the request status. Possible statuses are: 
         *  Pending will be managed with a Pending Id denoting a request (especially a temp request), waiting to be approved/declined
         *  Declined will be managed with a Declined Id denoting a request (especially a temp request), rejected by a supervisor
         *  Accepted will be managed with an Accepted Id denoting a request (especially a temp request), already approved by the supervisor
         *  Negative will be managed with a Negative Id denoting a non-request at all, that is denoting a user user roles denial necessity
         */
        public Int32? RequestStatusId { get; set; }
        /**
		* Expiration time of the request, that is the end of validity of the requested permission(s), at System layer
		*/
        public DateTime? ExpirationTime { get; set; }
        /**
         * Foreign key referencing RequestUserTempRoles entity, so to trace back the situations (deriving from a request)
         **/
        public Int32? ParentRequestId { get; set; }
    }
}
