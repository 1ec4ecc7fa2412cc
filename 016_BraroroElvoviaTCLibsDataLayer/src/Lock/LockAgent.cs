/*
 * Manages object locks by forwarding each call to every ILockProvider from the provider manager;
 * most calls are addressed by an object type id and an object id. Boolean operations combine
 * provider results with Min, so they return true only when every provider returns true. Min reads
 * all the results, so each provider is called even after one has failed, and it throws
 * InvalidOperationException when none are registered. A null provider manager is rejected at
 * construction.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Braroro.Elvovia.TC.Libs.DataLayer.Lock;
using Braroro.Elvovia.TC.Libs.DataModels.Lock;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Lock
{
    /// <summary>
    /// Implementation of TC Libs LockAgent based on DataProviders
    /// </summary>
    public class LockAgent : ILockAgent
    {
        private readonly IDataProviderManager providerManager;

        public LockAgent(IDataProviderManager providerManager)
        {
            this.providerManager = providerManager ?? throw new ArgumentNullException(nameof(providerManager));
        }
        public bool UpdateLockExpirationTime(long objectTypeId, string objectId, DateTime expirationTime)
        {
            return providerManager.GetProviders<ILockProvider>().Min(x => x.UpdateLockExpirationTime(objectTypeId, objectId, expirationTime));
        }

        public bool ChangeLockUser(long objectTypeId, long newUserId, string objectId, DateTime expirationTime)
        {
            return providerManager.GetProviders<ILockProvider>().Min(x => x.ChangeLockUser(objectTypeId, newUserId, objectId, expirationTime));
        }

        public bool LockObject(long objectTypeId, long userId, string objectId, DateTime expirationTime)
        {
            return providerManager.GetProviders<ILockProvider>().Min(x => x.LockObject(objectTypeId, userId, objectId, expirationTime));
        }

        public bool UnlockObject(long objectTypeId, string objectId)
        {
            return providerManager.GetProviders<ILockProvider>().Min(x => x.UnlockObject(objectTypeId, objectId));
        }

        public LockDto GetLockByObject(long objectTypeId, string objectId)
        {
            // Returns the first provider's result even when it is null, without consulting later
            // providers. With no providers the result is null.
            return providerManager.GetProviders<ILockProvider>().Select(x => x.GetLockByObject(objectTypeId, objectId)).FirstOrDefault();
        }

        public bool UpdateLock(int minutes)
        {
            return providerManager.GetProviders<ILockProvider>().Min(x => x.UpdateLock(minutes));
        }

        public bool DeleteExpiredLocks()
        {
            return providerManager.GetProviders<ILockProvider>().Min(x => x.DeleteExpiredLocks());
        }

        public List<LockDto> GetExpiringLocks()
        {
            // Concatenates the expiring locks of all providers into one list.
            return providerManager.GetProviders<ILockProvider>().SelectMany(x => x.GetExpiringLocks()).ToList();
        }

        public DescriptionControllerDto GetDescriptionControllerById(string controllerId)
        {
            // As in GetLockByObject, only the first provider's answer is used.
            return providerManager.GetProviders<ILockProvider>().Select(x => x.GetDescriptionControllerById(controllerId)).FirstOrDefault();
        }
    }
}
