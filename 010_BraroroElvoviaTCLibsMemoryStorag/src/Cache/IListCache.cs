/*
 * A cache whose keys each hold a list of objects. Values go in and out one at a time or in
 * batches, and Range and RemoveRange address items by position.
 */
using System;
using System.Collections.Generic;

namespace Braroro.Elvovia.TC.Libs.MemoryStorage.Cache
{
    public interface IListCache: ICacheBase<List<object>>
    {
        void Add<T>(string key, T value);

        void Add<T>(string key, IEnumerable<T> values);

        IEnumerable<T> Get<T>(string key);

        IEnumerable<T> Range<T>(string key, int start, int stop);

        void Remove<T>(string key, T value);

        void Remove<T>(string key, IEnumerable<T> values);

        void RemoveRange(string key, int index, int count);
    }
}
