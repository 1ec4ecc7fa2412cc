/*
 * Puts in-memory caches in front of an ISharedStorage. Hash, set and list writes go to storage and
 * are mirrored into the matching cache, while reads are answered from the caches, which load from
 * storage on a miss. Key lookups, counts, filters and locking go straight to storage. Each Update
 * notification from storage is passed to all three caches, and the provider raises its own Update
 * when any of them acted on it or when the database is truncated.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Braroro.Elvovia.TC.Libs.Abstractions.Extensions;
using Braroro.Elvovia.TC.Libs.MemoryStorage.Events;

namespace Braroro.Elvovia.TC.Libs.MemoryStorage.Cache
{
    /// <summary>
    /// Memory Cache Storage.
    /// Cache a complete Redis data structure in memory
    /// </summary>
    public class MemoryCacheProvider : IMemoryCacheProvider
    {
        private readonly ISharedStorage storage;
        private readonly IHashCache hashCache;
        private readonly ISetCache setCache;
        private readonly IListCache listCache;
        /// <summary>
        /// Holds the UpdateHandler of the hash, set and list caches, in that order; every one of
        /// them sees each notification.
        /// </summary>
        private readonly Func<UpdateEventArgs, bool>[] updateHandlers;

        /// <summary>
        /// Reflect changes from Database
        /// </summary>
        public event EventHandler<UpdateEventArgs> Update;

        /// <inheritdoc />
        public MemoryCacheProvider(ISharedStorage storage, IHashCache hashCache, ISetCache setCache, IListCache listCache)
        {
            this.storage = storage ?? throw new ArgumentNullException(nameof(storage));
            this.hashCache = hashCache ?? throw new ArgumentNullException(nameof(hashCache));
            this.setCache = setCache ?? throw new ArgumentNullException(nameof(setCache));
            this.listCache = listCache ?? throw new ArgumentNullException(nameof(listCache));
            this.storage.Update += UpdateHandler;
            updateHandlers = new Func<UpdateEventArgs, bool>[] { hashCache.UpdateHandler, setCache.UpdateHandler, listCache.UpdateHandler };
        }

        /// <inheritdoc />
        ~MemoryCacheProvider()
        {
            storage.Update -= UpdateHandler;
        }

        /// <inheritdoc />
        public string Host
        {
            get => storage.Host;
            set
            {
                // The caches are cleared before the new value is stored, and only when it differs,
                // so setting the same host keeps the cached data; Port and Db follow the same
                // rule.
                if (value != storage.Host)
                {
                    Clear();
                }

                storage.Host = value;
            }
        }


        /// <inheritdoc />
        public int Port
        {
            get => storage.Port;
            set
            {
                if (value != storage.Port)
                {
                    Clear();
                }

                storage.Port = value;
            }
        }


        /// <inheritdoc />
        public int Db
        {
            get => storage.Db;
            set
            {
                if (value != storage.Db)
                {
                    Clear();
                }

                storage.Db = value;
            }
        }

        /// <inheritdoc />
        public void AddFilter(string key, IndexOperation operation, params string[] index)
        {
            storage.AddFilter(key, operation, index);
        }

        #region Hash

        /// <inheritdoc />
        public void HashSet<T>(string key, string id, T entity)
        {
            // Storage is written first; hashCache.Set then updates the local copy only if the key
            // is already cached, and otherwise the next read loads it.
            storage.HashSet(key, id, entity);
            hashCache.Set(key, id, entity);
        }

        /// <inheritdoc />
        public void HashSet<T>(string key, IEnumerable<string> ids, IEnumerable<T> values)
        {
            // This is checked before the write, because after HashSet the key exists in any case.
            var existedInStore = storage.KeyExists(key);
            storage.HashSet(key, ids, values);
            // With the key new to the store and not yet cached, the given ids and values become the
            // whole local hash; otherwise they are merged in.
            if (existedInStore || !hashCache.TryAdd(key, () => new Tuple<IEnumerable<string>, IEnumerable<object>>(ids, values.Cast<object>()).ToDictionary()))
            {
                hashCache.Set(key, ids, values);
            }
        }

        /// <inheritdoc />
        public bool HashExists<T>(string key, string id)
        {
            return hashCache.Exists<T>(key, id);
        }

        /// <inheritdoc />
        public T HashGet<T>(string key, string id)
        {
            return hashCache.Get<T>(key, id);
        }

        /// <inheritdoc />
        public IEnumerable<T> HashGet<T>(string key, IEnumerable<string> ids)
        {
            return hashCache.Get<T>(key, ids);
        }

        /// <inheritdoc />
        public IEnumerable<T> HashGetByIndex<T>(string key, IEnumerable<string> index)
        {
            // Each index entry is the key of a set of ids, and the ids from all the sets are
            // merged without repeats; for example, sets {1,2} and {2,3} give ids 1, 2, 3, read in
            // that order.
            return hashCache.Get<T>(key, index.SelectMany(s => setCache.Get<string>(s)).Distinct());
        }

        /// <inheritdoc />
        public IDictionary<string, T> HashGetAll<T>(string key)
        {
            return hashCache.GetAll<T>(key);
        }

        /// <inheritdoc />
        public void HashDelete(string key, string id)
        {
            storage.HashDelete(key, id);
            hashCache.Delete(key, id);
        }

        /// <inheritdoc />
        public void HashDelete(string key, IEnumerable<string> ids)
        {
            storage.HashDelete(key, ids);
            hashCache.Delete(key, ids);
        }

        /// <inheritdoc />
        public void HashDeleteAll(string key)
        {
            storage.HashDeleteAll(key);
            // Dropping the whole cached hash makes a later read see the state in storage.
            hashCache.Delete(key);
        }

        /// <inheritdoc />
        public void TryAdd(string key, Func<Dictionary<string, object>> valueFactory)
        {
            // Seeds the hash cache for a key without writing to storage, and discards the result
            // of the add.
            hashCache.TryAdd(key, valueFactory);
        }

        #endregion


        #region Set

        /// <inheritdoc />
        public void SetAdd<T>(string key, IEnumerable<T> values)
        {
            storage.SetAdd<T>(key, values);
            setCache.Add<T>(key, values);
        }

        /// <inheritdoc />
        public IEnumerable<T> SetGet<T>(string key)
        {
            return setCache.Get<T>(key);
        }

        /// <inheritdoc />
        public void SetRemove<T>(string key, T value)
        {
            storage.SetRemove<T>(key, value);
            setCache.Remove(key, value);
        }

        #endregion

        #region List

        /// <inheritdoc />
        public void ListAdd(string key, IEnumerable<string> values)
        {
            storage.ListAdd(key, values);
            listCache.Add(key, values);
        }

        /// <inheritdoc />
        public void ListAdd<T>(string key, IEnumerable<T> values)
        {
            storage.ListAdd<T>(key, values);
            listCache.Add<T>(key, values);
        }

        /// <inheritdoc />
        public void ListAdd(string key, string value)
        {
            storage.ListAdd(key, value);
            listCache.Add(key, value);
        }

        /// <inheritdoc />
        public void ListAdd<T>(string key, T value)
        {
            storage.ListAdd<T>(key, value);
            listCache.Add<T>(key, value);
        }

        /// <inheritdoc />
        public void ListRemove<T>(string key, T value)
        {
            // List removals edit the cache before storage, the reverse of the order used for adds.
            listCache.Remove(key, value);
            storage.ListRemove<T>(key, value);
        }

        /// <inheritdoc />
        public IEnumerable<T> ListGet<T>(string key)
        {
            return listCache.Get<T>(key);
        }

        /// <inheritdoc />
        public void ListRemoveFirst(string key, int count)
        {
            // If the list is cached, a count larger than its length makes List.RemoveRange throw
            // before storage is changed.
            listCache.RemoveRange(key, 0, count);
            storage.ListRemoveFirst(key, count);
        }

        /// <inheritdoc />
        public IEnumerable<T> ListRange<T>(string key, int start, int stop)
        {
            return listCache.Range<T>(key, start, stop);
        }

        /// <inheritdoc />
        public void ListDeleteAll(string key)
        {
            // The cached list is dropped before storage deletes the key.
            listCache.Delete(key);
            storage.ListDeleteAll(key);
        }


        #endregion
        /// <inheritdoc />
        public bool KeyExists(string key)
        {
           return storage.KeyExists(key);
        }

        /// <inheritdoc />
        public IEnumerable<string> AllKeys => storage.AllKeys;

        /// <inheritdoc />
        public IEnumerable<string> Keys(string pattern)
        {
            return storage.Keys(pattern);
        }

        /// <inheritdoc />
        public void Clear()
        {
            // Only the local caches are emptied here; storage keeps its data, unlike in Flush.
            hashCache.Clear();
            setCache.Clear();
            listCache.Clear();
        }

        /// <inheritdoc />
        public void Flush()
        {
            // The local caches are emptied before storage is flushed.
            Clear();
            storage.Flush();
        }

        /// <inheritdoc />
        public void Lock()
        {
            storage.Lock();
            Abstractions.Logging.Logger.Info("Memory Cache is locked");
        }

        /// <inheritdoc />
        public void Unlock()
        {
            storage.Unlock();
            Abstractions.Logging.Logger.Info("Memory Cache is unlocked");
        }

        /// <inheritdoc />
        public long Count(string key)
        {
            return storage.Count(key);
        }

        private void UpdateHandler(object sender, UpdateEventArgs e)
        {
            // A truncate clears the hash, set and list caches.
            if (e.Action == UpdateAction.DatabaseTrucate)
            {
                Clear();
                // This is raised without consulting the cache handlers.
                Update?.Invoke(this, e);
                return;
            }
         
            // Max evaluates every handler, so each cache runs its handler even after another
            // returns true, and Update is raised if any of them returned true.
            if (updateHandlers.Select(x => x(e)).Max())
            {
                Update?.Invoke(this, e);
            }
        }
    }
}
