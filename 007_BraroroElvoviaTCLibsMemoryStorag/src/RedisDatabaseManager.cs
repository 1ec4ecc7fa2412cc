/*
 * Holds the Redis database, server and subscriber for one configured instance and relays update
 * notifications between processes. Outgoing updates are serialized and published to the configured
 * channel only when hot update is enabled and a subscriber exists. Incoming channel messages are
 * deserialized in OnUpdateMessage and raised as Update unless they came from this process or were
 * created before connectionTime.
 */
using StackExchange.Redis;
using Braroro.Elvovia.TC.Libs.MemoryStorage.Events;
using Braroro.Elvovia.Libs.Serialization;
using Braroro.Elvovia.TC.Libs.Abstractions;
using Braroro.Elvovia.TC.Libs.Abstractions.Util;
using Braroro.Elvovia.TC.Libs.MemoryStorage.StackExchange.Config;

using System;

namespace Braroro.Elvovia.TC.Libs.MemoryStorage.StackExchange
{
    public sealed partial class RedisDatabaseManager : IRedisDatabaseManager
    {
        private readonly ICrypter security;
        private readonly IXmlSerializer serializer;
        private readonly IRedisConfig config;

        private IConnectionMultiplexer connection;
        private IDatabase database;
        private IServer server;
        private ISubscriber subscriber;

        private DateTime connectionTime;

        public event EventHandler<UpdateEventArgs> Update;

        public RedisDatabaseManager(ICrypter security, IXmlSerializer serializer, IRedisConfig config)
        {
            this.security = security ?? throw new ArgumentNullException(nameof(security));
            this.serializer = serializer ?? throw new ArgumentNullException(nameof(serializer));
            this.config = config ?? throw new ArgumentNullException(nameof(config));
        }

        /// <summary>
        /// Resolved on first access and then cached, so a later change to config.Db does not affect
        /// which database is returned.
        /// </summary>
        public IDatabase Database => database ?? (database = Connection.GetDatabase(config.Db));

        public IServer Server => server ?? (server = Connection.GetServer(config.Host, config.Port));

        public void Publish(UpdateEventArgs e)
        {
            // With hot update disabled this returns without publishing, even when no subscriber
            // exists, so no exception is thrown.
            if (!config.EnableHotUpdate) return;
            if (subscriber == null)
                throw new ArgumentException("No connected to server");
            subscriber.PublishAsync(config.UpdateChannel, serializer.Serialize(e));
        }

        public void FlushDatabase() => Server.FlushDatabase(config.Db);

        public override string ToString() => string.Format("{0} = {1}", nameof(RedisDatabaseManager), config);

        private void OnUpdateMessage(RedisChannel channel, RedisValue message)
        {
            var ev = serializer.Deserialize<UpdateEventArgs>((string)message);
            // Skips messages this process published itself and messages created before the
            // connection time, so a process never handles its own echo or stale updates.
            if (Application.ProcessId == ev.ProcessId || connectionTime > ev.CreationTime) return;
            Update?.Invoke(this, ev);
        }
    }
}
