/*
 * Declares the same lock members as ILockAgent, each object named by a type id and a string id,
 * plus expiring-lock listing, a minute-based update, expired-lock deletion and a controller
 * description lookup.
 */
using System;
using System.Collections.Generic;
using Braroro.Elvovia.TC.Libs.DataModels.Lock;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Lock
{
    public interface ILockProvider
    {
        bool LockObject(long objectTypeId, long userId, string objectId, DateTime expirationTime);

        bool UpdateLockExpirationTime(long objectTypeId, string objectId, DateTime expirationTime);

        bool UnlockObject(long objectTypeId, string objectId);

        /// <summary>
        /// The new user and the new expiration time are set in one call.
        /// </summary>
        bool ChangeLockUser(long objectTypeId, long newUserId, string objectId, DateTime expirationTime);

        LockDto GetLockByObject(long objectTypeId, string objectId);

        List<LockDto> GetExpiringLocks();
        bool UpdateLock(int minutes);
        bool DeleteExpiredLocks();
        DescriptionControllerDto GetDescriptionControllerById(string controllerId);
    }
}
