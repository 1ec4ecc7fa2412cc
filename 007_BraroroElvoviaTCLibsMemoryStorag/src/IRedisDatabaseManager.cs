/*
 * Contract for a Redis holder that exposes its database and server, publishes update notifications
 * and raises received ones as events.
 */
using StackExchange.Redis;
using Braroro.Elvovia.TC.Libs.MemoryStorage.Events;

using System;

namespace Braroro.Elvovia.TC.Libs.MemoryStorage.StackExchange
{
    public interface IRedisDatabaseManager
    {
        event EventHandler<UpdateEventArgs> Update;

        IDatabase Database { get; }
        IServer Server { get; }

        void Publish(UpdateEventArgs e);
        void FlushDatabase();
    }
}
