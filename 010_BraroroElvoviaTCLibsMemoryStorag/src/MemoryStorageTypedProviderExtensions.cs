/*
 * Helpers for any typed provider: a filter that loads every entity, and TryGet forms that report
 * whether a lookup returned non-null.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Braroro.Elvovia.TC.Libs.Abstractions.Logging;

namespace Braroro.Elvovia.TC.Libs.MemoryStorage
{
    public static class MemoryStorageTypedProviderExtensions
    {
        public static IEnumerable<TEntity> Where<TEntity>(this IMemoryStorageTypedProvider<TEntity> provider, Func<TEntity, bool> predicate)
        {
            try
            {
				// Only an exception thrown by GetAll itself is caught here, because the filter is
				// deferred and the predicate runs as the result is enumerated.
				return provider.GetAll().Where(x => predicate(x));
			}
			catch (Exception e)
            {
                Logger.Error(e);
            }

            return new List<TEntity>();
        }

        public static bool TryGet<TEntity>(this IMemoryStorageTypedProvider<TEntity> provider, string key, out TEntity entity)
        {
            entity = provider.Get(key);

            return entity != null;
        }

        public static bool TryGet<TKey, TEntity>(this IMemoryStorageTypedProvider<TEntity> provider, TKey key, string uniqueIndex, out TEntity entity)
        {
            // The lookup goes through the named unique index. With MemoryStorageTypedProvider, an
            // unknown index name also ends in false, because Get receives a null key.
            entity = provider.Get(key, uniqueIndex);

            return entity != null;
        }
    }
}
