using System;
using StackExchange.Redis;

namespace Braroro.Elvovia.TC.Libs.MemoryStorage.StackExchange
{
    /// <summary>
    /// Connection half of RedisDatabaseManager: connects on first use, takes the subscriber that
    /// Publish needs and, with hot update enabled, listens on the update channel.
    /// </summary>
    public sealed partial class RedisDatabaseManager
    {
        private IConnectionMultiplexer Connection => connection ?? (connection = GetConnection());

        private IConnectionMultiplexer GetConnection()
        {
            var multiplexer = ConnectionMultiplexer.Connect(config.GetConfiguration(security.Decrypt));
            connectionTime = DateTime.Now;
            subscriber = multiplexer.GetSubscriber();

            if (config.EnableHotUpdate)
                subscriber.Subscribe(config.UpdateChannel, OnUpdateMessage);

            return multiplexer;
        }
    }
}
