/*
 * A contract for a shared store addressed by host, port and database number. Its calls fall into
 * hash operations, where entries under a key are addressed by id, list and set operations, and
 * key-level calls. Changes are announced through the Update event, whose UpdateAction names the
 * operation. SetCache routes the set actions to its DeleteAllHandler.
 */
using Braroro.Elvovia.TC.Libs.MemoryStorage.Events;
using System;
using System.Collections.Generic;

namespace Braroro.Elvovia.TC.Libs.MemoryStorage
{
    public interface ISharedStorage
    {
        event EventHandler<UpdateEventArgs> Update;
        
        string Host { get; set; }
        
        int Port { get; set; }

        int Db { get; set; }

        /// <summary>
        /// AddFilter ties a key to index names and to the IndexOperation used to combine them.
        /// </summary>
        void AddFilter(string key, IndexOperation operation, string[] index);

        // Hash    
        void HashSet<T>(string key, string id, T entity);

        void HashSet<T>(string key, IEnumerable<string> ids, IEnumerable<T> values);

        bool HashExists<T>(string key, string id);        
        
        T HashGet<T>(string key, string id);
        
        IEnumerable<T> HashGet<T>(string key, IEnumerable<string> ids);
        
        /// <summary>
        /// HashGetByIndex takes index names rather than ids.
        /// </summary>
        IEnumerable<T> HashGetByIndex<T>(string key, IEnumerable<string> index);

        IDictionary<string, T> HashGetAll<T>(string key);

        void HashDelete(string key, string id);

        void HashDelete(string key, IEnumerable<string> ids);

        void HashDeleteAll(string key);


        // List
        void ListAdd(string key, IEnumerable<string> values);

        void ListAdd<T>(string key, IEnumerable<T> values);

        void ListAdd(string key, string value);

        void ListAdd<T>(string key, T value);        
        
        void ListRemove<T>(string key, T value);

        IEnumerable<T> ListGet<T>(string key);

        void ListRemoveFirst(string key, int count);

        /// <summary>
        /// ListRange takes start and stop positions, while IListCache.RemoveRange takes an index
        /// and a count.
        /// </summary>
        IEnumerable<T> ListRange<T>(string key, int start, int stop);

        void ListDeleteAll(string key);


        // Sets
        void SetAdd<T>(string key, IEnumerable<T> values);

        IEnumerable<T> SetGet<T>(string key);

        void SetRemove<T>(string key, T value);


        // Common
        bool KeyExists(string key);

        void Flush();

        IEnumerable<string> Keys(string pattern);

        IEnumerable<string> AllKeys { get; }

        long Count(string key);

        void Lock();

        void Unlock();
    }
}
