/*
 * Keeps a set of objects per key on top of the shared storage. It gives CacheBase.GetCache a
 * loader that reads the key's set from storage through SetGet, and Get returns typed copies of
 * that set. The single-value Add and Remove go through Execute, while the batch forms go through
 * ExecuteIfExist; both come from CacheBase. When an update event reports a set add, remove or
 * delete, GetUpdateHandler routes it to DeleteAllHandler.
 */
using Braroro.Elvovia.TC.Libs.Abstractions.Extensions;
using Braroro.Elvovia.TC.Libs.MemoryStorage.Events;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Braroro.Elvovia.TC.Libs.MemoryStorage.Cache
{
    public class SetCache : CacheBase<HashSet<object>>, ISetCache
    {
        public SetCache(ISharedStorage storage) : base(storage)
        {
        }

        public void Add<T>(string key, T value)
        {
            Execute(key, allValues => allValues.Add(value));
        }

        public void Add<T>(string key, IEnumerable<T> values)
        {
            ExecuteIfExist(key, allValues =>
            {
                foreach (var value in values)
                {
                    allValues.TryAdd(value);
                }
            });
        }

        public HashSet<T> Get<T>(string key)
        {
            // The copy is made under the set's lock, so a concurrent Add or Remove cannot change it
            // while it is read.
            var set = GetCache<T>(key);
            lock (set)
            {
                // Each stored object is cast back to T, so an element of another type throws
                // InvalidCastException here.
                return set.ToHashSet(x => (T)x);
            }
        }

        public void Remove<T>(string key, T value)
        {
            Execute(key, allValues => allValues.Remove(value));
        }

        public void Remove<T>(string key, IEnumerable<T> values)
        {
            ExecuteIfExist(key, allValues =>
            {
                // ToList enumerates the incoming sequence once, before any removal begins.
                values.ToList().ForEach(x => allValues.Remove(x));
            });
        }

        private HashSet<object> GetCache<T>(string key)
        {
            // Each loaded value is boxed as object, so sets of any T fit the HashSet<object> cache
            // type.
            return GetCache(key, (s, k) => s.SetGet<T>(k).ToHashSet(x => x as object));
        }

        protected override Func<UpdateEventArgs, bool> GetUpdateHandler(UpdateEventArgs e)
        {
            // Only the three set actions get a handler; hash, list and truncate events return
            // null.
            switch (e.Action)
            {
                case UpdateAction.SetAdd:
                    return DeleteAllHandler;
                case UpdateAction.SetRemove:
                    return DeleteAllHandler;
                case UpdateAction.SetDelete:
                    return DeleteAllHandler;
                default:
                    return null;
            }
        }
    }
}
