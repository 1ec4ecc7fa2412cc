/*
 * Common contract of the hash, list and set caches; T is the collection each key holds.
 */
using System;

namespace Braroro.Elvovia.TC.Libs.MemoryStorage.Cache
{
    public interface ICacheBase<T>
    {
        void Clear();

        bool Delete(string key);

        bool TryAdd(string key, Func<T> valueFactory);

        bool UpdateHandler(Events.UpdateEventArgs e);

        int Count { get; }
    }
}
