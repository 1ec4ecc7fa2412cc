/*
 * Keeps an in-memory copy of data held in an ISharedStorage, one value of type T per key, loading
 * a key from storage on its first read and editing or dropping it on later calls. The dictionary
 * keyCache is guarded by locking the dictionary itself, and each cached value is guarded by
 * locking that value, so edits to one key do not hold up the other keys. Subclasses build reads on
 * GetCache and in-place edits on Execute and ExecuteIfExist. They also supply GetUpdateHandler so
 * that UpdateHandler can react to change notifications.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using Braroro.Elvovia.TC.Libs.Abstractions;
using Braroro.Elvovia.TC.Libs.Abstractions.Extensions;
using Braroro.Elvovia.TC.Libs.Abstractions.Logging;
using Braroro.Elvovia.TC.Libs.MemoryStorage.Events;

namespace Braroro.Elvovia.TC.Libs.MemoryStorage.Cache
{
    /// <summary>
    /// Base class for memory data structures
    /// </summary>
    /// <typeparam name="T">Data Type, a Dictionary, list, etc</typeparam>
    public abstract class CacheBase<T> : ICacheBase<T>
    {
        /// <summary>
        /// Shared storage provider, 
        /// </summary>
        protected readonly ISharedStorage storage;
        /// <summary>
        /// Cached keys
        /// </summary>
        protected readonly Dictionary<string, T> keyCache = new Dictionary<string, T>();

        /// <inheritdoc />
        protected CacheBase(ISharedStorage storage)
        {
            this.storage = storage ?? throw new ArgumentNullException(nameof(storage));
        }

        /// <inheritdoc />
        public int Count
        {
            get
            {
                lock (keyCache)
                {
                    return keyCache.Count;
                }
            }
        }

        /// <summary>
        /// Only the dictionary lock is held here; the value returned is the shared cached instance,
        /// so callers must lock it before they read or change it.
        /// </summary>
        private bool TryGetCached(string key, out T value)
        {
            lock (keyCache)
            {
                return keyCache.TryGetValue(key, out value);
            }
        }

        /// <inheritdoc />
        public bool TryAdd(string key, Func<T> valueFactory)
        {
            // The stopwatch covers only the locked add, so the logged time is the time spent
            // inside the dictionary lock.
            var stopWatch = new Stopwatch();
            stopWatch.Start();
            bool result;
            lock (keyCache)
            {
                result = keyCache.TryAdd(key, valueFactory);
            }
            stopWatch.Stop();

            if (result)
            {
                Abstractions.Logging.Logger.Debug($"{key} add cache values. ({stopWatch.ElapsedMilliseconds:##,#} ms)", nameof(TryAdd), GetType().Name);
            }
            else
            {
                Abstractions.Logging.Logger.Debug($"{key} cache exists. Discard values", nameof(TryAdd), GetType().Name);
            }

            return result;
        }

        /// <inheritdoc />
        public bool Delete(string key)
        {
            lock (keyCache)
            {
                return keyCache.Remove(key);
            }
        }

        /// <inheritdoc />
        public void Clear()
        {
            lock (keyCache)
            {
                keyCache.Clear();
            }
        }

        /// <inheritdoc />
        public bool UpdateHandler(UpdateEventArgs e)
        {
            // A null handler from GetUpdateHandler means this cache does not handle the action,
            // and the result is false.
            return GetUpdateHandler(e)?.Invoke(e) ?? false;
        }

        /// <summary>
        /// Execute and update cache with a return argument
        /// </summary>
        protected TResult Execute<TResult>(string key, Func<T, TResult> func)
        {
            // An uncached key is not loaded here: Execute returns default(TResult), which is false
            // for a bool result, and storage is not read.
            if (!TryGetCached(key, out var cache))
            {
                return default;
            }
            
            // Locking the cached value itself serializes every edit and read of this key;
            // subclasses lock the same instance when they copy it.
            lock (cache)
            {
                return func(cache);
            }
        }

        /// <summary>
        /// Execute and update cache
        /// </summary>
        protected void ExecuteIfExist(string key, Action<T> action)
        {
            // An uncached key is skipped silently, so a change to data that was never read leaves
            // the cache empty for that key.
            if (!TryGetCached(key, out var cache))
            {
                return;
            }

            lock (cache)
            {
                action(cache);
            }
        }

        /// <summary>
        /// Delete handler, very helpful for delete all methods
        /// </summary>
        protected bool DeleteAllHandler(UpdateEventArgs e)
        {
            // Drops the whole cached value for e.Key, so the next read reloads it from storage;
            // this returns true only when the key was cached.
            lock (keyCache)
            {
                return keyCache.Remove(e.Key);
            }
        }

        /// <summary>
        /// Get a update handler based on <see cref="UpdateAction"/>
        /// </summary>
        protected virtual Func<UpdateEventArgs, bool> GetUpdateHandler(UpdateEventArgs e)
        {
            // The base class handles no update actions, so UpdateHandler returns false for every
            // action.
            return null;
        }

        /// <summary>
        /// Get cache from provider if it's not cached
        /// </summary>
        protected T GetCache(string key, Func<ISharedStorage, string, T> provider)
        {
            //double validation, on the first try we free the Execute lock for write cache, only one process gave in
            if (TryGetCached(key, out var source))
            {
                return source;
            }

            // Holding the dictionary lock across the load makes concurrent misses on the same key
            // wait here; the lock is re-entrant, so the nested locks taken in TryAdd and
            // TryGetCached do not block this thread.
            lock (keyCache)
            {
                try
                {
                    // The factory throws ValidationException when the provider returns null, and
                    // the catch below turns a key that is missing from storage into a default
                    // result.
                    TryAdd(key,
                        () =>
                        {
                            var r = provider(storage, key);
                            if (r == null)
                            {
                                throw new ValidationException();
                            }

                            return r;
                        });
                }
                catch (ValidationException)
                {
                    Abstractions.Logging.Logger.Debug($"{key} don't exist");
                    return default;
                }

                // Reading back through the dictionary returns whichever value is cached, including
                // one that another caller added between the first check and this lock, when TryAdd
                // discards the new one.
                if (!keyCache.TryGetValue(key, out source))
                {
                    throw new ArgumentException($"{key}: Error on cache synchronization");
                }

                return source;
            }
        }
    }
}
