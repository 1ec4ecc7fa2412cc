/*
 * Caches each storage list as a List<object> loaded whole through ISharedStorage.ListGet on its
 * first read, and reads cast the items back to T. Adds and removes edit only lists that are
 * already cached. Any list change notification drops the cached list, so the next read reloads it
 * from storage.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Braroro.Elvovia.TC.Libs.Abstractions.Extensions;
using Braroro.Elvovia.TC.Libs.MemoryStorage.Events;

namespace Braroro.Elvovia.TC.Libs.MemoryStorage.Cache
{
    /// <summary>
    /// Memory list storage implementation
    /// </summary>
    public class ListCache : CacheBase<List<object>>, IListCache
    {
        /// <inheritdoc />
        public ListCache(ISharedStorage storage) : base(storage)
        {
        }

        /// <inheritdoc />
        public void Add<T>(string key, T value)
        {
            // For an uncached key nothing happens here, and the value arrives with the whole list
            // when it is first read.
            ExecuteIfExist(key, allValues => allValues.Add(value));
        }

        /// <inheritdoc />
        public void Add<T>(string key, IEnumerable<T> values)
        {
            ExecuteIfExist(key, allValues => allValues.AddRange(values.Cast<object>()));
        }

        /// <inheritdoc />
        public IEnumerable<T> Get<T>(string key)
        {
            var list = GetCache<T>(key);
            if (list == null)
            {
                return null;
            }

            // Copy the items under the list's lock so the caller does not enumerate the live cached
            // list.
            lock (list)
            {
                return list.Cast<T>().ToList();
            }
        }

        /// <inheritdoc />
        public IEnumerable<T> Range<T>(string key, int start, int stop)
        {
            var list = GetCache<T>(key);
            if (list == null)
            {
                return null;
            }

            // Both start and stop are inclusive: start 2 and stop 4 give GetRange(2, 3), which is
            // items 2 to 4. Both must fall within the list, because List.GetRange throws
            // ArgumentOutOfRangeException otherwise.
            return list.GetRange(start, stop - start + 1).Cast<T>();
        }

        /// <inheritdoc />
        public void Remove<T>(string key, T value)
        {
            // List.Remove takes out only the first item equal to value.
            Execute(key, allValues => allValues.Remove(value));
        }

        /// <inheritdoc />
        public void Remove<T>(string key, IEnumerable<T> values)
        {
            ExecuteIfExist(key, allValues =>
            {
                // Each value removes at most one matching item, so a value passed twice removes
                // two copies.
                values.ToList().ForEach(x => allValues.Remove(x));
            });
        }

        /// <inheritdoc />
        public void RemoveRange(string key, int index, int count)
        {
            // The index and count follow List.RemoveRange and must lie within the cached list.
            ExecuteIfExist(key, allValues => allValues.RemoveRange(index, count));
        }

        /// <inheritdoc />
        protected override Func<UpdateEventArgs, bool> GetUpdateHandler(UpdateEventArgs e)
        {
            switch (e.Action)
            {
                // Adding, removing and deleting all drop the cached list instead of patching it.
                case UpdateAction.ListAdd:
                    return DeleteAllHandler;
                case UpdateAction.ListRemove:
                    return DeleteAllHandler;
                case UpdateAction.ListDelete:
                    return DeleteAllHandler;
            }

            return null;
        }

        private List<object> GetCache<T>(string key)
        {
            return GetCache(key, (s,k) =>
            {
                // A null from storage stays null, so no list is cached and Get returns null.
                var storage = s.ListGet<T>(k);
                if (storage == null)
                {
                    return null;
                }
                               
                return storage.Cast<object>().ToList();
            });
        }
    }
}
