/*
 * Maintains a many-to-one index in shared storage. For each index value, a set named
 * indexStorageKey + ":" + value holds the ids of the entities that have it, and a reverse hash
 * maps each id to its value. Moving an entity takes its id out of the old value's set and adds it
 * to the new one.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Braroro.Elvovia.TC.Libs.Abstractions.Logging;

namespace Braroro.Elvovia.TC.Libs.MemoryStorage.EntityProvider
{
    /// <summary>
    /// Secondary Index storage helper
    /// </summary>
    public class SecondaryIndex<TEntity> : IndexBase<TEntity, string[]>
    {

        /// <inheritdoc />
        public SecondaryIndex(string name, ISharedStorage storage, Func<TEntity, string> getKey, Func<TEntity, object> getIndex) : base(name, storage, getKey, getIndex, EntityHelper.SecondaryIndexKey<TEntity>(name), EntityHelper.SecondaryIndexReverseKey<TEntity>(name))
        {
        }

        /// <inheritdoc />
        public override string[] Get(object code)
        {
            // The code is converted with ToString, so code 5 reads the set at
            // "{indexStorageKey}:5"; each call goes to storage.
            return storage.SetGet<string>(GetStorageKey(code.ToString())).ToArray();
        }

        /// <inheritdoc />
        protected override void Set(string actualIndex, string newIndex, string id)
        {
            // A null actualIndex means the entity had no index value before, so there is no set to
            // leave.
            if (actualIndex != null)
            {
                storage.SetRemove<string>(GetStorageKey(actualIndex), id);
            }

            storage.SetAdd<string>(GetStorageKey(newIndex), new[] { id });
        }

        /// <inheritdoc />
        public override void Set(IEnumerable<TEntity> entities)
        {
            // When the reverse hash is empty, all entities are written in bulk: ids and their
            // values go to the reverse hash, and the ids are grouped by value so that each set
            // gets one SetAdd; for example, ids 1 and 2 with value "x" go to "{indexStorageKey}:x"
            // together.
            if (storage.Count(reverseStorageKey) == 0)
            {
                var entityInfo = entities.Select(x => new { id = getId(x), Index = GetStorageIndex(x) });

                storage.HashSet<string>(reverseStorageKey, entityInfo.Select(x => x.id), entityInfo.Select(x => x.Index));
                entityInfo.GroupBy(x => x.Index, x => x.id).ToList().ForEach(x => storage.SetAdd<string>(GetStorageKey(x.Key), x));
            }
            else
            {
                base.Set(entities);
            }
        }

        /// <inheritdoc />
        protected override void Delete(string actualIndex, string id)
        {
            storage.SetRemove<string>(GetStorageKey(actualIndex), id);
        }

        /// <inheritdoc />
        public override void DeleteAll()
        {
            storage.HashDeleteAll(reverseStorageKey);

            // Every key matching "{indexStorageKey}:*" is passed to ListDeleteAll.
            foreach (var key in storage.Keys(GetStorageKey("*")))
            {
                storage.ListDeleteAll(key);
            }
        }

        private string GetStorageKey(string id)
        {
            return $"{indexStorageKey}:{id}";
        }
    }
}
