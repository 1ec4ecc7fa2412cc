/*
 * Connection to one Redis database: direct IDatabase and IServer access, the connection target, a
 * Connected event, and publishing or subscribing to objects on named channels.
 */
using StackExchange.Redis;
using System;

namespace Braroro.Elvovia.TC.Libs.MemoryStorage.StackExchange
{
    public interface IRedisDatabaseLink
    {
        event EventHandler Connected;

        IDatabase Database { get; }
        IServer Server { get; }

        public string Host { get; set; }
        public int Port { get; set; }
        public int Db { get; set; }

        void Publish(string channel, object e);
        void Subscribe<T>(string channel, Action<T> handler);
    }
}
