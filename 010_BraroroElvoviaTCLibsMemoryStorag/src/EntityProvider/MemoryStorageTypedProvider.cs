/*
 * Stores entities of one type in a single hash keyed by getKey and keeps any number of named
 * unique and secondary indexes in step with it. Writes and deletes go to the entity hash and to
 * every registered index. Index lookups first turn an index value into entity ids and then read
 * those ids from the hash. An index only learns about entities passed to Set after it was added,
 * so entities stored earlier stay out of it until they are set again. Exists, Get, GetAll(), Where
 * and the delete methods log storage exceptions and return an empty result.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Braroro.Elvovia.TC.Libs.Abstractions.Extensions;
using Braroro.Elvovia.TC.Libs.Abstractions.Logging;
using Braroro.Elvovia.TC.Libs.MemoryStorage.Events;

namespace Braroro.Elvovia.TC.Libs.MemoryStorage.EntityProvider
{
    public class MemoryStorageTypedProvider<TEntity> : IMemoryStorageTypedProvider<TEntity>
    {
        protected readonly ISharedStorage storage;
        /// <summary>
        /// For a type Order this is "Order:Values".
        /// </summary>
        protected readonly string EntityKey = EntityHelper.EntityKey<TEntity>();
        /// <summary>
        /// Both dictionaries are keyed by index name; the name given to AddUniqueIndex or
        /// AddSecondaryIndex is the one later passed to Get, GetAll and GetKeys.
        /// </summary>
        protected readonly Dictionary<string, UniqueIndex<TEntity>> uniqueIndexes = new Dictionary<string, UniqueIndex<TEntity>>();
        protected readonly Dictionary<string, SecondaryIndex<TEntity>> secondaryIndexes = new Dictionary<string, SecondaryIndex<TEntity>>();
        private readonly Func<TEntity, string> getKey;

        public event EventHandler<UpdateEventArgs> Update;

        public MemoryStorageTypedProvider(ISharedStorage storage, Func<TEntity, string> getKey, string name)
        {
            if (string.IsNullOrWhiteSpace(name)) { throw new ArgumentException("message", nameof(name)); }

            this.storage = storage ?? throw new ArgumentNullException(nameof(storage));
            this.getKey = getKey ?? throw new ArgumentNullException(nameof(getKey));
            Name = name;

            // Re-raises every Update event of the underlying storage with this provider as the
            // sender.
            storage.Update += (sender, e) => Update?.Invoke(this, e);
        }

        public string Name { get; }

        /// <summary>
        /// Counts entries in the entity hash only, not index entries.
        /// </summary>
        public long Count => storage.Count(EntityKey);

        public void Set(TEntity entity)
        {
            // Indexes are updated before the entity is written. Each index compares the new value
            // with its own reverse entry, so setting an unchanged entity again leaves that index
            // untouched.
            foreach (var index in uniqueIndexes)
            {
                index.Value.Set(entity);
            }
            foreach (var index in secondaryIndexes)
            {
                index.Value.Set(entity);
            }

            storage.HashSet(EntityKey, getKey(entity), entity);
        }

        public void Set(IEnumerable<TEntity> entities)
        {
            // The batch form writes all entities first and updates the indexes afterwards, which
            // is the reverse of the single-entity order.
            storage.HashSet(EntityKey, entities.Select(x => getKey(x)), entities);


            foreach (var index in uniqueIndexes)
            {
                index.Value.Set(entities);
            }
            foreach (var index in secondaryIndexes)
            {
                index.Value.Set(entities);
            }
        }

        public bool Exists(string key)
        {
            // A null key returns false without touching storage; a storage exception is logged and
            // also returns false.
            if (Equals(key, null))
            {
                return false;
            }

            try
            {
                return storage.HashExists<TEntity>(EntityKey, key);
            }
            catch (Exception e)
            {
                Logger.Error(e);
            }

            return false;
        }

        public TEntity Get(string key)
        {
            // A null key or a storage failure gives default(TEntity).
            if (Equals(key, null))
            {
                return default;
            }

            try
            {
                return storage.HashGet<TEntity>(EntityKey, key);
            }
            catch (Exception e)
            {
                Logger.Error(e);
            }

            return default;
        }

        public TEntity Get(object key, string uniqueIndex)
        {
            // The unique index maps the value to an entity key. An unknown index name logs a
            // warning and yields null, and Get turns that null into default.
            return Get(GetUniqueIndexValue(uniqueIndex, key));
        }

        public TEntity Get<TKey>(TKey key, string uniqueIndex)
        {
            return Get(GetUniqueIndexValue(uniqueIndex, key));
        }

        public IEnumerable<TEntity> GetAll()
        {
            try
            {
                return storage.HashGetAll<TEntity>(EntityKey).Values;
            }
            catch (Exception e)
            {
                Logger.Error(e);
            }

            return new List<TEntity>();
        }

        public IEnumerable<TEntity> GetAll<TKey>(TKey key, string secondaryIndex)
        {
            // Gets the entity ids for one secondary index value and reads them in one call; an
            // unknown index gives an empty id array. Unlike GetAll(), this method does not catch
            // exceptions.
            return storage.HashGet<TEntity>(EntityKey, GetSecondaryIndexValues(key, secondaryIndex)) ?? new List<TEntity>();
        }

        public IEnumerable<TEntity> GetAll(Tuple<object, string>[] secondaryIndex)
        {
            // Takes pairs of (value, index name) and returns only the entities that match all of
            // them.
            return storage.HashGet<TEntity>(EntityKey, GetSecondaryIndexValues(secondaryIndex)) ?? new List<TEntity>();
        }

        public IEnumerable<string> GetKeys<TKey>(TKey key, string secondaryIndex)
        {
            return GetSecondaryIndexValues(key, secondaryIndex);
        }

        public IEnumerable<TEntity> Where(Func<TEntity, bool> predicate)
        {
            try
            {
                // Where is deferred, so the predicate runs while the caller enumerates the result.
                return storage.HashGetAll<TEntity>(EntityKey).Values.Where(x => predicate(x));
            }
            catch (Exception e)
            {
                Logger.Error(e);
            }

            return new List<TEntity>();
        }

        public void Delete(TEntity entity)
        {
            Delete(getKey(entity));
        }

        public void Delete(IEnumerable<TEntity> entities)
        {
            Delete(entities.Select(x => getKey(x)));
        }

        public void Delete(string key)
        {
            // Null or blank keys are ignored.
            if (string.IsNullOrWhiteSpace(key)) { return; }

            try
            {
                // The entity is removed first, and then each index drops the id through its
                // reverse entry. An exception stops the remaining index updates and is only
                // logged.
                storage.HashDelete(EntityKey, key);

                foreach (var index in uniqueIndexes)
                {
                    index.Value.Delete(key);
                }
                foreach (var index in secondaryIndexes)
                {
                    index.Value.Delete(key);
                }


            }
            catch (Exception e)
            {
                Logger.Error(e);
            }
        }

        public void Delete(IEnumerable<string> keys)
        {
            if (keys.IsNullOrEmpty()) { return; }

            try
            {
                storage.HashDelete(EntityKey, keys);

                foreach (var index in uniqueIndexes)
                {
                    index.Value.Delete(keys);
                }
                foreach (var index in secondaryIndexes)
                {
                    index.Value.Delete(keys);
                }
            }
            catch (Exception e)
            {
                Logger.Error(e);
            }
        }

        public void DeleteAll()
        {
            try
            {

                // Clears the entity hash and then the data of each index.
                storage.HashDeleteAll(EntityKey);

                foreach (var index in uniqueIndexes)
                {
                    index.Value.DeleteAll();
                }
                foreach (var index in secondaryIndexes)
                {
                    index.Value.DeleteAll();
                }
            }
            catch (Exception e)
            {
                Logger.Error(e);
            }
        }

        public IMemoryStorageTypedProvider<TEntity> AddUniqueIndex(string uniqueIndex, Func<TEntity, object> function)
        {
            // Dictionary.Add throws ArgumentException when an index with the same name already
            // exists. The method returns this so index definitions can be chained.
            uniqueIndexes.Add(uniqueIndex,
                new UniqueIndex<TEntity>(
                    uniqueIndex,
                    storage,
                    getKey,
                    function));

            return this;
        }

        public IMemoryStorageTypedProvider<TEntity> AddSecondaryIndex(string secondaryIndex, Func<TEntity, object> function)
        {
            secondaryIndexes.Add(secondaryIndex,
                new SecondaryIndex<TEntity>(
                    secondaryIndex,
                    storage,
                    getKey,
                    function));

            return this;
        }

        #region Private

        private string GetUniqueIndexValue(string uniqueIndex, object key)
        {
            if (uniqueIndexes.TryGetValue(uniqueIndex, out var index))
            {
                return index.Get(key);
            }

            Logger.Warn($"{GetType().Name}.{typeof(TEntity).Name} unique index { uniqueIndex } don't exist.");

            return null;
        }

        private string[] GetSecondaryIndexValues(object key, string secondaryIndex)
        {
            if (secondaryIndexes.TryGetValue(secondaryIndex, out var index))
            {
                // Returns the entity ids stored under this index value.
                return index.Get(key);
            }

            Logger.Warn($"{GetType().Name}.{typeof(TEntity).Name} secondary index { secondaryIndex } don't exist.");

            return Array.Empty<string>();
        }

        private string[] GetSecondaryIndexValues(Tuple<object, string>[] secondaryIndex)
        {
            // Starts from the ids of the first pair and intersects them with the ids of each
            // further pair. For example, Status "Open" gives [1,2,3] and Region "EU" gives
            // [2,3,5], so the result is [2,3]. An empty array throws IndexOutOfRangeException, and
            // an unknown index name adds no ids, which makes the result empty.
            IEnumerable<string> result = GetSecondaryIndexValues(secondaryIndex[0].Item1,
                                                                     secondaryIndex[0].Item2);

            for (int i = 1; i < secondaryIndex.Length; i++)
            {
                result = result.Intersect(GetSecondaryIndexValues(secondaryIndex[i].Item1, secondaryIndex[i].Item2));
            }

            return result.ToArray();
        }

        #endregion
    }
}
