/*
 * Object locking keyed by an object type id and a string object id: taking, extending, releasing
 * and reassigning a lock, reading it, and listing, updating or deleting expiring and expired
 * locks.
 */
using System;
using System.Collections.Generic;
using Braroro.Elvovia.TC.Libs.DataModels.Lock;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Lock
{
    public interface ILockAgent
    {
        bool LockObject(long objectTypeId, long userId, string objectId, DateTime expirationTime);
        bool UpdateLockExpirationTime(long objectTypeId, string objectId, DateTime expirationTime);
        bool UnlockObject(long objectTypeId, string objectId);
        bool ChangeLockUser(long objectTypeId, long newUserId, string objectId, DateTime expirationTime);
        LockDto GetLockByObject(long objectTypeId, string objectId);
        List<LockDto> GetExpiringLocks();
        bool UpdateLock(int minutes);
        bool DeleteExpiredLocks();
        /// <summary>
        /// Also reads a controller description by its string id.
        /// </summary>
        DescriptionControllerDto GetDescriptionControllerById(string controllerId);
    }
}
