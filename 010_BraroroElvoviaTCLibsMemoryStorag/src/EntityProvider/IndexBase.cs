/*
 * Keeps one entity index in shared storage in two parts: forward data under indexStorageKey,
 * managed by the subclass, and a reverse hash under reverseStorageKey that maps each entity id to
 * the index value last stored for it. Set and Delete read that reverse entry first, so the
 * subclass receives both the old and the new value and can move the id between them. Subclasses
 * supply Get, DeleteAll and the protected forward Set and Delete.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Braroro.Elvovia.TC.Libs.MemoryStorage.EntityProvider
{
    public abstract class IndexBase<TEntity, TValue>
    {
        protected readonly ISharedStorage storage;
        /// <summary>
        /// Unlike the other delegates, this one is publicly settable, so an index's value function
        /// can be replaced after construction.
        /// </summary>
        public Func<TEntity, object> getIndex { get; set; }
        protected readonly Func<TEntity, string> getId;
        protected readonly string indexStorageKey;
        protected readonly string reverseStorageKey;

        public abstract TValue Get(object code);

        public abstract void DeleteAll();

        protected abstract void Set(string actualIndex, string newIndex, string id);

        protected abstract void Delete(string actualIndex, string id);

        protected IndexBase(string name, ISharedStorage storage, Func<TEntity, string> getId, Func<TEntity, object> getIndex, string indexStorageKey, string reverseStorageKey)
        {
            if (string.IsNullOrWhiteSpace(name)) { throw new ArgumentException("message", nameof(name)); }
            if (string.IsNullOrWhiteSpace(indexStorageKey)) { throw new ArgumentException("message", nameof(indexStorageKey)); }
            if (string.IsNullOrWhiteSpace(reverseStorageKey)) { throw new ArgumentException("message", nameof(reverseStorageKey)); }

            this.storage = storage ?? throw new ArgumentNullException(nameof(storage));
            this.getId = getId ?? throw new ArgumentNullException(nameof(getId));
            this.getIndex = getIndex ?? throw new ArgumentNullException(nameof(getIndex));
            this.indexStorageKey = indexStorageKey;
            this.reverseStorageKey = reverseStorageKey;
        }

        public void Set(TEntity entity)
        {
            var id = getId(entity);
            var actual = storage.HashGet<string>(reverseStorageKey, id);
            var forward = GetStorageIndex(entity);

            // On a first insert actual is null and forward is never null, so the subclass Set gets
            // a null old value. For example, if id "7" was indexed "A" and is now "B", the
            // subclass gets Set("A", "B", "7") and the reverse entry becomes "B".
            if (Equals(actual, forward))
            {
                // If index value has not changed, there is nothing to change
                return;
            }

            Set(actual, forward, id);

            storage.HashSet(reverseStorageKey, id, forward);
        }

        public virtual void Set(IEnumerable<TEntity> entities)
        {
            entities?.ToList().ForEach(x => Set(x));
        }

        public void Delete(string id)
        {
            string actual = storage.HashGet<string>(reverseStorageKey, id);

            // An id with no reverse entry was never indexed, so the forward data is left alone.
            if (actual == null)
            {
                // Index don't exists, skip delete
                return;
            }

            storage.HashDelete(reverseStorageKey, id);
            Delete(actual, id);
        }

        public void Delete(IEnumerable<string> keys)
        {
            keys?.ToList().ForEach(x => Delete(x));
        }

        protected string GetStorageIndex(TEntity x)
        {
            // A null index value is stored as the literal "<null>", so all such entities share one
            // index slot; a value of 42 becomes "42".
            return getIndex(x)?.ToString() ?? "<null>";
        }
    }
}
