/*
 * DTO for a temporary user-role request, converted explicitly from the domain
 * RequestUserTemporaryRoles. It follows the same shape as the device request DTO but carries a
 * list of role rows instead of devices.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Braroro.Elvovia.TC.Libs.DataModels.Users;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Users
{
    public class UserTempRolesDto
    {
        public int? RequestId { get; set; }

        public int? RequestingUserId { get; set; }

        public int? UserId { get; set; }

        public DateTime? RequestTimestamp { get; set; }

        public DateTime? ExpirationTime { get; set; }

        public DateTime? ResponseTimestamp { get; set; }

        /// <summary>
        /// Holds the request's status enum as its integer value, as set by the conversion.
        /// </summary>
        public int RequestStatusId { get; set; }

        public string Note { get; set; }

        public List<TempRolesDto> Roles { get; set; }

        public static explicit operator UserTempRolesDto(RequestUserTemporaryRoles request)
        {
            return new UserTempRolesDto()
            {
                RequestId = request.RequestId,
                UserId = request.UserId,
                ExpirationTime = request.ExpirationTime,
                Note = request.Note,
                RequestingUserId = request.RequestingUserId,
                RequestStatusId = (int)request.RequestStatusId,
                RequestTimestamp = request.RequestTimestamp,
                ResponseTimestamp = request.ResponseTimestamp,
                Roles = request.Roles?.Select(x => (TempRolesDto)x).ToList()
            };
        }
    }
}
