/*
 * Implements shared storage over Redis hashes, lists and sets, converting typed values to and from
 * RedisValue with a per-key serialization setting from the config. Writes that go through Execute
 * (hash sets and deletes, whole-key deletes) publish an update message on a pub/sub channel when
 * hot update is enabled. Connected subscribes once to that channel, so changes from other
 * processes on the same database raise the Update event. HashGetAll can be narrowed by filters
 * naming Redis sets that hold the wanted ids. List and set writes publish nothing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using StackExchange.Redis;
using Braroro.Elvovia.TC.Libs.Abstractions;
using Braroro.Elvovia.TC.Libs.Abstractions.Extensions;
using Braroro.Elvovia.TC.Libs.Abstractions.Logging;
using Braroro.Elvovia.TC.Libs.MemoryStorage.Events;

namespace Braroro.Elvovia.TC.Libs.MemoryStorage.StackExchange
{
    public class RedisSharedStorage : ISharedStorage
    {
        private readonly IRedisDatabaseLink link;
        private readonly Config.IRedisConfig config;
        /// <summary>
        /// Maps a hash key to a set operation and the index set keys whose members choose which ids
        /// HashGetAll returns.
        /// </summary>
        private readonly Dictionary<string, Tuple<SetOperation, string[]>> filters = new Dictionary<string, Tuple<SetOperation, string[]>>();
        /// <summary>
        /// While true, writes still reach Redis but no update message is published.
        /// </summary>
        private bool pauseHotUpdate;
        /// <summary>
        /// Stays at its default until the first subscription. It then blocks a second subscription
        /// and marks the earliest creation time of accepted messages.
        /// </summary>
        private DateTime subscribeTime;

        public event EventHandler<UpdateEventArgs> Update;

        public RedisSharedStorage(IRedisDatabaseLink link, Config.IRedisConfig config)
        {
            this.link = link ?? throw new ArgumentNullException(nameof(link));
            this.config = config ?? throw new ArgumentNullException(nameof(config));

            // Every Connected event from the link runs Connected, which subscribes at most once.
            link.Connected += (sender, e) => Connected();
        }

        public string Host
        {
            get => link.Host;
            set => link.Host = value;
        }

        public int Port
        {
            get => link.Port;
            set => link.Port = value;
        }

        public int Db
        {
            get => link.Db;
            set => link.Db = value;
        }

        public void AddFilter(string key, IndexOperation operation, string[] index)
        {
            // TryAdd keeps the first filter registered for a key, and later calls with the same
            // key are ignored.
            filters.TryAdd(key, new Tuple<SetOperation, string[]>(operation.ToSetOperation(), index));
        }

        public void HashSet<T>(string key, string id, T entity)
        {
            // HashSet returns void here, so the Action overload of Execute is used and an update
            // is published whenever hot update is active.
            Execute(c => c.HashSet(key, new[] { new HashEntry(id, GetConverter<T>(key).Unbox(entity)) }), () => new UpdateEventArgs(UpdateAction.HashSet, key, id));
        }

        public void HashSet<T>(string key, IEnumerable<string> ids, IEnumerable<T> values)
        {
            var hashEntries = new List<HashEntry>();
            var ie = ids.GetEnumerator();
            var iv = values.GetEnumerator();
            var converter = GetConverter<T>(key);

            // Pairs values with ids by position, stepping the value enumerator once per id.
            // Example: ids [a,b] and values [x,y] become entries a=x and b=y.
            while (ie.MoveNext())
            {
                iv.MoveNext();
                hashEntries.Add(new HashEntry(ie.Current, converter.Unbox(iv.Current)));
            }

            Execute(c => c.HashSet(key, hashEntries.ToArray()), () => new UpdateEventArgs(UpdateAction.HashSet, key, ids));
        }

        public bool HashExists<T>(string key, string id)
        {
            return link.Database.HashExists(key, id);
        }

        public T HashGet<T>(string key, string id)
        {
            var value = link.Database.HashGet(key, id);
            return GetConverter<T>(key).Box(value);
        }

        public IEnumerable<T> HashGet<T>(string key, IEnumerable<string> ids)
        {
            var value = link.Database.HashGet(key, ToRedisValues(ids));
            return GetConverter<T>(key).Box(value);
        }

        public IEnumerable<T> HashGetByIndex<T>(string key, IEnumerable<string> index)
        {
            // Ids are the union of all named index sets, whatever filter is registered for key.
            var ids = link.Database.SetCombine(SetOperation.Union, ToRedisKeys(index));
            var value = link.Database.HashGet(key, ids);
            return GetConverter<T>(key).Box(value);
        }

        public IDictionary<string, T> HashGetAll<T>(string key)
        {
            var converter = GetConverter<T>(key);

            // With no filter, or a filter naming no sets, the whole hash is returned.
            if (!filters.TryGetValue(key, out var filter) || filter.Item2.Length == 0)
                return link.Database.HashGetAll(key).ToDictionary(x => (string)x.Name, x => converter.Box(x.Value));

            // A single index set is read directly, and several sets are combined with the filter's
            // operation. Example: Intersect over sets {1,2} and {2,3} yields id 2, so only field 2
            // is fetched.
            var ids = filter.Item2.Length == 1 ? link.Database.SetMembers(filter.Item2[0]) : link.Database.SetCombine(filter.Item1, ToRedisKeys(filter.Item2));
            var values = link.Database.HashGet(key, ids);
            var result = new Dictionary<string, T>();

            // values lines up with ids by position, so an id with no field in the hash still gets
            // an entry built from a null RedisValue.
            for (int i = 0; i < ids.Length; i++)
                result.Add(ids[i], converter.Box(values[i]));

            return result;
        }

        public void HashDelete(string key, string id)
        {
            // HashDelete returns bool, so the update is published only when the field existed.
            Execute(c => c.HashDelete(key, id), () => new UpdateEventArgs(UpdateAction.HasDelete, key, id));
        }

        public void HashDelete(string key, IEnumerable<string> ids)
        {
            // Publishes only if at least one field was removed.
            Execute(c => c.HashDelete(key, ToRedisValues(ids)) > 0, () => new UpdateEventArgs(UpdateAction.HasDelete, key, ids));
        }

        public void HashDeleteAll(string key)
        {
            // KeyDelete returns bool, so nothing is published when the key did not exist.
            Execute(c => c.KeyDelete(key), () => new UpdateEventArgs(UpdateAction.HashDeleteAll, key));
        }

        public void ListAdd(string key, IEnumerable<string> values)
        {
            link.Database.ListRightPush(key, ToRedisValues(values));
        }

        public void ListAdd<T>(string key, IEnumerable<T> values)
        {
            link.Database.ListRightPush(key, GetConverter<T>(key).Unbox(values));
        }

        public void ListAdd(string key, string value)
        {
            link.Database.ListRightPush(key, value);
        }
        
        public void ListAdd<T>(string key, T value)
        {
            link.Database.ListRightPush(key, GetConverter<T>(key).Unbox(value));
        }

        public void ListRemove<T>(string key, T value)
        {
            link.Database.ListRemove(key, GetConverter<T>(key).Unbox(value));
        }

        public IEnumerable<T> ListGet<T>(string key)
        {
            // The range 0 to -1 covers the whole list.
            return ListRange<T>(key, 0, -1);
        }

        public void ListRemoveFirst(string key, int count)
        {
            // Keeps elements from index count to the end. Example: [a,b,c,d] with count 2 leaves
            // [c,d].
            link.Database.ListTrim(key, count, -1);
        }

        public IEnumerable<T> ListRange<T>(string key, int start, int stop)
        {
            return GetConverter<T>(key).Box(link.Database.ListRange(key, start, stop));
        }

        public void ListDeleteAll(string key)
        {
            Execute(c => c.KeyDelete(key), () => new UpdateEventArgs(UpdateAction.ListDelete, key));
        }

        public void SetAdd<T>(string key, IEnumerable<T> values)
        {
            var converter = GetConverter<T>(key);
            link.Database.SetAdd(key, converter.Unbox(values));
        }

        public IEnumerable<T> SetGet<T>(string key)
        {
            return GetConverter<T>(key).Box(link.Database.SetMembers(key));
        }

        public void SetRemove<T>(string key, T value)
        {
            link.Database.SetRemove(key, GetConverter<T>(key).Unbox(value));
        }

        #region Extra Public

        public bool KeyExists(string key)
        {
            return link.Database.KeyExists(key);
        }

        public IEnumerable<string> Keys(string pattern)
        {
            // Scans the link's current database number with a page size of 250. The string
            // conversion runs as the caller enumerates.
            return link.Server.Keys(link.Database.Database, pattern, 250).Select(x => x.ToString());
        }

        public IEnumerable<string> AllKeys => Keys("*");

        public void Flush()
        {
            link.Server.FlushDatabase(link.Database.Database);
        }

        public long Count(string key)
        {
            return link.Database.HashLength(key);
        }

        #endregion

        #region Hot Update

        public void Lock()
        {
            pauseHotUpdate = true;
        }

        public void Unlock()
        {
            pauseHotUpdate = false;
        }

        #endregion

        private RedisValueConverter<T> GetConverter<T>(string key)
        {
            // A new converter is built on every call, using the serialization the config holds for
            // this key and T.
            return new RedisValueConverter<T>(config.GetSerialization<T>(key));
        }

        private static RedisKey[] ToRedisKeys(IEnumerable<string> values)
        {
            return Array.ConvertAll(values.ToArray(), item => (RedisKey)item);
        }

        private static RedisValue[] ToRedisValues(IEnumerable<string> values)
        {
            return Array.ConvertAll(values.ToArray(), item => (RedisValue)item);
        }

        private void Execute(Action<IDatabase> databaseAction, Func<UpdateEventArgs> messageCreator)
        {
            Execute((c) => { databaseAction.Invoke(c); return true; }, messageCreator);
        }

        private void Execute(Func<IDatabase, bool> databaseAction, Func<UpdateEventArgs> messageCreator)
        {
            // The database action runs first. Publishing is skipped if the action reports no
            // change, if hot update is off, or if Lock is in effect.
            if (!databaseAction.Invoke(link.Database) || !config.EnableHotUpdate || pauseHotUpdate)
                return;

            var message = messageCreator.Invoke();
            // Sender, process id, creation time and database number let receivers drop their own
            // messages, messages for other databases, and messages older than their subscription.
            message.Sender = Application.Name;
            message.ProcessId = Application.ProcessId;
            message.CreationTime = DateTime.Now;
            message.DataBase = link.Db;

            try
            {
                link.Publish(config.UpdateChannel, message);
                Logger.Trace($"Publish: {message}");
            }
            catch (Exception e)
            {
                // Publish failures are logged and not rethrown, because the write has already
                // happened.
                Logger.Trace($"Error on publish: {message} | {e.Message}");
            }
        }

        public void Connected()
        {
            Logger.Info($"Connected to Redis: {link}");

            // Returns when hot update is off or a subscription already exists, so repeated
            // Connected events add no extra handlers.
            if (!config.EnableHotUpdate || subscribeTime != default(DateTime))
                return;

            subscribeTime = DateTime.Now;
            link.Subscribe<UpdateEventArgs>(config.UpdateChannel, UpdateReceived);
            Logger.Debug($"Subscribed to channel '{config.UpdateChannel}'");
        }

        private void UpdateReceived(UpdateEventArgs e)
        {
            // Drops messages from this process, from another database number, or created before
            // this instance subscribed. Both times are converted to UTC before comparing.
            if (e.ProcessId == Application.ProcessId || e.DataBase != link.Db || subscribeTime.ToUniversalTime() > e.CreationTime.ToUniversalTime())
                return;

            Logger.Trace($"Received: {e}");
            Update?.Invoke(this, e);
        }
    }
}
