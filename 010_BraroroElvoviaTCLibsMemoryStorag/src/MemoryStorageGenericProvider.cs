/*
 * Reads and writes single entities of any type in shared storage under the "<Type>:Values" key
 * that EntityHelper builds, without touching any index. Each method logs a storage exception and
 * returns default, an empty list or 0 instead of throwing, so callers cannot tell a failure from a
 * missing entity.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Braroro.Elvovia.TC.Libs.Abstractions.Logging;

namespace Braroro.Elvovia.TC.Libs.MemoryStorage
{
    public class MemoryStorageGenericProvider : IMemoryStorageGenericProvider
    {
        private readonly ISharedStorage memoryProvider;

        public MemoryStorageGenericProvider(ISharedStorage memoryProvider)
        {
            this.memoryProvider = memoryProvider ?? throw new ArgumentNullException(nameof(memoryProvider));
        }

        public T Get<T>(string id)
        {
            try
            {
                return memoryProvider.HashGet<T>(EntityHelper.EntityKey<T>(), id);
            }
            catch (Exception e)
            {
                Logger.Error(e);
            }

            return default;
        }

        public IList<T> GetAll<T>()
        {
            try
            {
                return memoryProvider.HashGetAll<T>(EntityHelper.EntityKey<T>()).Values.ToList();
            }
            catch (Exception e)
            {
                Logger.Error(e);
            }

            return new List<T>();
        }

        public void Set<T>(string id, T entity)
        {
            try
            {
                // A failed write is only logged, and the caller gets no signal.
                memoryProvider.HashSet(EntityHelper.EntityKey<T>(), id, entity);
            }
            catch (Exception e)
            {
                Logger.Error(e);
            }
        }

        public void Delete<T>(string id)
        {
            try
            {
                memoryProvider.HashDelete(EntityHelper.EntityKey<T>(), id);
            }
            catch (Exception e)
            {
                Logger.Error(e);
            }
        }

        public long Count<T>()
        {
            try
            {
                return memoryProvider.Count(EntityHelper.EntityKey<T>());
            }
            catch (Exception e)
            {
                Logger.Error(e);
            }

            // 0 is returned both for an empty hash and for a failed count.
            return 0;
        }
    }
}
