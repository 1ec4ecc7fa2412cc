/*
 * Holds one lazily created Redis connection and the database, server and subscriber objects taken
 * from it, all tied to the host, port and database number in the shared config. Each object is
 * built on first use and then cached. Changing Host, Port or Db disposes the connection and clears
 * every cache, so the next access rebuilds them. Publish and Subscribe move messages over Redis
 * pub/sub as strings made by the XML serializer. The config object is the lock guarding these
 * rebuilds.
 */
using System;
using StackExchange.Redis;
using Braroro.Elvovia.Libs.Serialization;
using Braroro.Elvovia.TC.Libs.Abstractions.Logging;
using Braroro.Elvovia.TC.Libs.Abstractions.Util;
using Braroro.Elvovia.TC.Libs.MemoryStorage.StackExchange.Config;

namespace Braroro.Elvovia.TC.Libs.MemoryStorage.StackExchange
{
  public sealed partial class RedisDatabaseLink : IRedisDatabaseLink, IDisposable
    {
        private readonly ICrypter security;
        private readonly IXmlSerializer serializer;
        private readonly IRedisConfig config;

        private IConnectionMultiplexer connection;
        private IDatabase database;
        private IServer server;
        private ISubscriber subscriber;
        private DateTime connectionTime;

        public event EventHandler Connected;

        public RedisDatabaseLink(ICrypter security, IXmlSerializer serializer, IRedisConfig config)
        {
            this.security = security ?? throw new ArgumentNullException(nameof(security));
            this.serializer = serializer ?? throw new ArgumentNullException(nameof(serializer));
            this.config = config ?? throw new ArgumentNullException(nameof(config));
        }

        /// <summary>
        /// Created on first access and kept until SetConnection or Dispose clears it.
        /// </summary>
        private IConnectionMultiplexer Connection => connection ?? (connection = GetConnection());

        private ISubscriber Subscriber => subscriber ?? (subscriber = GetSubscriber());

        public string Host
        {
            get => config.Host;
            set => SetConnection(value, config.Port, config.Db);
        }

        public int Port
        {
            get => config.Port;
            set => SetConnection(config.Host, value, config.Db);
        }

        public int Db
        {
            get => config.Db;
            set => SetConnection(config.Host, config.Port, value);
        }

        /// <summary>
        /// The database is taken with config.Db at creation time. A later Db change reaches it only
        /// because SetConnection clears this cache.
        /// </summary>
        public IDatabase Database => database ?? (database = GetDatabase());

        public IServer Server => server ?? (server = GetServer());

        public void Publish(string channel, object e)
        {
          // The task from PublishAsync is not awaited, so this returns before the message is sent.
          Subscriber.PublishAsync(channel, serializer.Serialize(e));
        }

        public void Subscribe<T>(string channel, Action<T> handler)
        {
            // Each incoming message is cast to string and deserialized to T before the handler
            // runs.
            Subscriber.Subscribe(channel, (c, message) => handler.Invoke(serializer.Deserialize<T>((string)message)));
        }

        private void SetConnection(string host, int port, int db)
        {
            lock (config)
            {
                // Assigning the current values is a no-op and keeps the connection. Example:
                // setting Port to its current value returns here, while setting it to another
                // value falls through and reconnects on next use.
                if (config.Host == host && config.Port == port && config.Db == db)
                    return;

                // All four caches are cleared together, because a surviving database, server or
                // subscriber would still belong to the disposed connection.
                connection?.Dispose();
                connection = null;
                subscriber = null;
                server = null;
                database = null;

                config.Host = host;
                config.Port = port;
                config.Db = db;
            }
        }

        private ISubscriber GetSubscriber()
        {
            lock (config)
            {
                // Rechecks the cache under the lock before asking the connection.
                return subscriber ?? Connection.GetSubscriber();
            }
        }

        private IDatabase GetDatabase()
        {
            lock (config)
            {
                return database ?? Connection.GetDatabase(config.Db);
            }
        }

        private IServer GetServer()
        {
            lock (config)
            {
                return server ?? Connection.GetServer(config.Host, config.Port);
            }
        }

        public override string ToString()
        {
            return $"{nameof(RedisDatabaseLink)} = {config}";
        }

        #region Dispose

        private void Dispose(bool disposing)
        {
            connection?.Dispose();
            connection = null;
            subscriber = null;
            server = null;
            database = null;
        }

        public void Dispose()
        {
            Dispose(disposing: true);
            GC.SuppressFinalize(this);
        }

        ~RedisDatabaseLink()
        {
            Dispose(disposing: false);
        }

        #endregion
    }
}
