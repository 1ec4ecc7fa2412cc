/*
 * A cache in which each key maps to a dictionary of entries addressed by string id. Reads, writes
 * and deletes work on one id or on a batch of ids.
 */
using System.Collections.Generic;

namespace Braroro.Elvovia.TC.Libs.MemoryStorage.Cache
{
    public interface IHashCache: ICacheBase<Dictionary<string, object>>
    {
        void Set<T>(string key, IEnumerable<string> ids, IEnumerable<T> values);

        void Set<T>(string key, string id, T entity);

        bool Exists<T>(string key, string id);

        IList<T> Get<T>(string key, IEnumerable<string> ids);

        T Get<T>(string key, string id);

        IDictionary<string, T> GetAll<T>(string key);

        void Delete(string key, IEnumerable<string> ids);

        void Delete(string key, string id);
    }
}
