using System;
using System.Collections.Concurrent;

namespace Braroro.Elvovia.TC.Libs.Abstractions.Util
{
    public class MultipleLock
    {
        private readonly ConcurrentDictionary<object, object> locks = new ConcurrentDictionary<object, object>();
        public void Lock(object key, Action<object> action)
        {
            object lockObj;
            lock (locks)
                lockObj = locks.GetOrAdd(key, m => new object());

            lock (lockObj)
            {
                action(key);

                lock (locks)
                    locks.TryRemove(key, out _);
            }
        }
    }
}
