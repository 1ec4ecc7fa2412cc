/*
 * Maintains a one-to-one index in shared storage with two hashes: indexStorageKey maps each index
 * value to one entity id, and reverseStorageKey maps each id to its value. A value may belong to
 * only one id, and a conflict raises DuplicateKeyException.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Braroro.Elvovia.TC.Libs.Abstractions.Logging;

namespace Braroro.Elvovia.TC.Libs.MemoryStorage.EntityProvider
{
    /// <summary>
    /// Unique Index storage helper
    /// </summary>
    public class UniqueIndex<TEntity> : IndexBase<TEntity, string>
    {
        /// <inheritdoc />
        public UniqueIndex(string name, ISharedStorage storage, Func<TEntity, string> getKey, Func<TEntity, object> getIndex) : base(name, storage, getKey, getIndex, EntityHelper.UniqueIndexKey<TEntity>(name), EntityHelper.UniqueIndexReverseKey<TEntity>(name))
        {
        }

        /// <inheritdoc />
        public override string Get(object code)
        {
            // The code is converted with ToString, so 5 and "5" find the same entry.
            return storage.HashGet<string>(indexStorageKey, code.ToString());
        }

        /// <inheritdoc />
        public override void Set(IEnumerable<TEntity> entities)
        {
            try
            {
                // When the reverse hash is empty, both hashes are written in bulk from the same
                // entities; the second write uses the index values as field ids.
                if (storage.Count(reverseStorageKey) == 0)
                {
                    var values = entities.Select(x => new { id = getId(x), Index = getIndex(x).ToString() });
                    storage.HashSet<string>(reverseStorageKey, values.Select(x => x.id), values.Select(x => x.Index));
                    storage.HashSet<string>(indexStorageKey, values.Select(x => x.Index), values.Select(x => x.id));
                }
                else
                {
                    base.Set(entities);
                }
            }
            catch (ArgumentException e)
            {
                // An ArgumentException from the writes in either branch is rethrown as
                // DuplicateKeyException, with its message appended.
                throw new DuplicateKeyException($"Unique index {indexStorageKey} duplicate key. {e.Message}");
            }
        }

        /// <inheritdoc />
        protected override void Set(string actualIndex, string newIndex, string id)
        {
            var alreadyExist = storage.HashGet<string>(indexStorageKey, newIndex);
            // An entry that already points at the same id is not a conflict, so saving again
            // passes; for example, "abc" held by id "7" and set again for "7".
            if (alreadyExist != null && !Equals(alreadyExist, id))
            {
                throw new DuplicateKeyException($"Unique index {indexStorageKey} duplicate key for {id}. {newIndex} is used by {alreadyExist}");
            }

            if (actualIndex != null)
            {
                // The old index value is released only after the check, so a duplicate leaves the
                // entity reachable by its current value.
                storage.HashDelete(indexStorageKey, actualIndex);
            }

            storage.HashSet<string>(indexStorageKey, newIndex, id);
        }

        /// <inheritdoc />
        protected override void Delete(string actualIndex, string id)
        {
            // Removes only the entry from value to id; the id argument is not used here.
            storage.HashDelete(indexStorageKey, actualIndex);
        }

        /// <inheritdoc />
        public override void DeleteAll()
        {
            // Both hashes are dropped whole.
            storage.HashDeleteAll(reverseStorageKey);
            storage.HashDeleteAll(indexStorageKey);
        }
    }
}
