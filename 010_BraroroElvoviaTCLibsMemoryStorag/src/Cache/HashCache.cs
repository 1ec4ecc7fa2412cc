/*
 * Caches each storage hash as a dictionary from field id to boxed value, loading the whole hash
 * through ISharedStorage.HashGetAll on its first read. Reads cast the boxed values back to the
 * requested T, and writes change only hashes that are already cached. Change notifications reload
 * the named fields from storage, remove them, or drop the whole cached hash, depending on the
 * action.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using Braroro.Elvovia.TC.Libs.Abstractions.Extensions;
using Braroro.Elvovia.TC.Libs.MemoryStorage.Events;

namespace Braroro.Elvovia.TC.Libs.MemoryStorage.Cache
{
    /// <summary>
    /// Memory Hash storage implementation
    /// </summary>
    public class HashCache : CacheBase<Dictionary<string, object>>, IHashCache
    {
        /// <summary>
        /// This is resolved once so that SetHandler can build HashGet for the runtime type of the
        /// cached values, a type known only at run time.
        /// </summary>
        private static readonly MethodInfo hashGetMethod = typeof(ISharedStorage).GetMethod(nameof(ISharedStorage.HashGet), new[] { typeof(string), typeof(string) });

        /// <inheritdoc />
        public HashCache(ISharedStorage storage) : base(storage)
        {
        }

        /// <inheritdoc />
        public void Set<T>(string key, string id, T entity)
        {
            ExecuteIfExist(key, allValues => allValues.AddOrUpdate(id, entity));
        }

        /// <inheritdoc />
        public void Set<T>(string key, IEnumerable<string> ids, IEnumerable<T> values)
        {
            ExecuteIfExist(key, allValues =>
            {
                // The ids drive the loop and the values advance in step, so id i is paired with
                // value i; values beyond the last id are never read.
                var idEnumerator = ids.GetEnumerator();
                var valueEnumerator = values.GetEnumerator();
                //IEnumerable say to avoid Count or Length
                while (idEnumerator.MoveNext())
                {
                    valueEnumerator.MoveNext();
                    allValues.AddOrUpdate(idEnumerator.Current, valueEnumerator.Current);
                }
            });
        }

        /// <inheritdoc />
        public bool Exists<T>(string key, string id)
        {
            // For a key missing from storage, GetCache gives null and Exists returns false.
            return GetCache<T>(key)?.ContainsKey(id) ?? false;
        }

        /// <inheritdoc />
        public T Get<T>(string key, string id)
        {
            // GetOrDefault yields null for a missing id, and that becomes default(T), for example
            // 0 for int.
            var value = GetCache<T>(key)?.GetOrDefault(id);
            return value == null ? default(T) : (T)value;
        }

        /// <inheritdoc />
        public IList<T> Get<T>(string key, IEnumerable<string> ids)
        {
            // There is one result per id, in the given order, with default(T) where the id or the
            // key is missing.
            return ids.Select(x => Get<T>(key, x)).ToList();
        }

        /// <inheritdoc />
        public IDictionary<string, T> GetAll<T>(string key)
        {
            var source = GetCache<T>(key);
            if (source == null)
            {
                return null;
            }

            // The copy is made under the hash's lock, so callers get a snapshot that later edits
            // do not change.
            lock (source)
            {
                return source.ToDictionary(x => x.Key, x => (T)x.Value);
            }
        }

        /// <inheritdoc />
        public IDictionary<string, T> GetAll<T>(string key, string pattern)
        {
            var source = GetCache<T>(key);
            if (source == null)
            {
                return null;
            }

            // The pattern is matched against field ids, not values; for example, "^a" returns the
            // fields whose ids start with "a". A new Regex is built on every call.
            var regExp = new Regex(pattern);
            lock (source)
            {
                return source.Where(x => regExp.IsMatch(x.Key)).ToDictionary(x => x.Key, x => (T)x.Value);
            }

        }

        /// <inheritdoc />
        public void Delete(string key, string id)
        {
            // The bool from Remove is dropped, and only a hash that is already cached is changed.
            Execute(key, allValues => allValues.Remove(id));
        }

        /// <inheritdoc />
        public void Delete(string key, IEnumerable<string> ids)
        {
            ExecuteIfExist(key, allValues =>
            {
                ids.ToList().ForEach(x => allValues.Remove(x));
            });
        }

        /// <inheritdoc />
        protected override Func<UpdateEventArgs, bool> GetUpdateHandler(UpdateEventArgs e)
        {
            switch (e.Action)
            {
                case UpdateAction.HashSet:
                    return SetHandler;
                case UpdateAction.HasDelete:
                    return DeleteHandler;
                case UpdateAction.HashDeleteAll:
                    return DeleteAllHandler;
            }

            // Other actions get no handler, so this cache ignores them.
            return null;
        }

        private bool SetHandler(UpdateEventArgs e)
        {
            if (e.Ids.IsNullOrEmpty())
            {
                return false;
            }

            return Execute(e.Key, allValues =>
            {
                // An empty cached hash has no value to take a type from, so it is dropped and
                // reloaded on the next read.
                if (!allValues.Any())
                {
                    Delete(e.Key);
                    return true;
                }
            
                // Every field is read with the runtime type of the first cached value, and each
                // listed id is fetched from storage and then stored or replaced.
                var method = hashGetMethod.MakeGenericMethod(allValues.First().Value.GetType());
                foreach (var id in e.Ids)
                {
                    allValues.AddOrUpdate(id, method.Invoke(storage, new object[] { e.Key, id }));
                }

                return true;
            });
        }

        private bool DeleteHandler(UpdateEventArgs e)
        {
            if (e.Ids.IsNullOrEmpty())
            {
                return false;
            }

            // Max over the bools enumerates every id, so all of them are removed, and it yields
            // true if at least one was present.
            return Execute(e.Key, allValues => e.Ids.Max(x => allValues.Remove(x)));
        }

        private Dictionary<string, object> GetCache<T>(string key)
        {
            return GetCache(key, (s, k) =>
            {
                // A null from storage passes through as null, so GetCache caches nothing and
                // reports the key as missing.
                var from = s.HashGetAll<T>(k);
                if (from == null)
                {
                    return null;
                }

                return from.ToDictionary(x => x.Key, x => (object)x.Value);
            });
        }
    }
}
