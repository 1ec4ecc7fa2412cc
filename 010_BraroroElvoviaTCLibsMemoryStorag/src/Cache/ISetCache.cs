/*
 * A cache whose keys each hold a set of objects. Get returns a typed set, and values are added or
 * removed one at a time or in batches.
 */
using System.Collections.Generic;

namespace Braroro.Elvovia.TC.Libs.MemoryStorage.Cache
{
    public interface ISetCache : ICacheBase<HashSet<object>>
    {
        void Add<T>(string key, T value);

        void Add<T>(string key, IEnumerable<T> values);

        HashSet<T> Get<T>(string key);

        void Remove<T>(string key, T value);

        void Remove<T>(string key, IEnumerable<T> values);
    }
}
