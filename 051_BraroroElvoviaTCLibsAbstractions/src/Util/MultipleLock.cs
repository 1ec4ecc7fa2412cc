/*
 * Serializes actions per key: calls with the same key run one after another, while calls with
 * different keys proceed concurrently.
 */
using System;
using System.Collections.Concurrent;

namespace Braroro.Elvovia.TC.Libs.Abstractions.Util
{
    public class MultipleLock
    {
        private readonly ConcurrentDictionary<object, object> locks = new ConcurrentDictionary<object, object>();
        public void Lock(object key, Action<object> action)
        {
            while (true)
            {
                object lockObj;
                lock (locks)
                    lockObj = locks.GetOrAdd(key, m => new object());

                lock (lockObj)
                {
                    object current;
                    // If another holder removed the entry after this thread fetched lockObj, that
                    // object no longer guards the key, so the loop fetches or creates a fresh one.
                    if (!locks.TryGetValue(key, out current) || !ReferenceEquals(current, lockObj))
                        continue;

                    action(key);

                    lock (locks)
                        locks.TryRemove(key, out _);
                    return;
                }
            }
        }
    }
}
