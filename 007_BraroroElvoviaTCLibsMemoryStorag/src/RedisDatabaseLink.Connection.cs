using System;
using StackExchange.Redis;

namespace Braroro.Elvovia.TC.Libs.MemoryStorage.StackExchange
{
    /// <summary>
    /// Connection half of RedisDatabaseLink: connects with the configured options (the password is
    /// decrypted through the crypter) and raises Connected, on which the shared storage subscribes
    /// to the update channel.
    /// </summary>
    public sealed partial class RedisDatabaseLink
    {
        private IConnectionMultiplexer GetConnection()
        {
            lock (config)
            {
                if (connection != null)
                    return connection;

                // Stored before Connected is raised, so handlers that use the link do not connect again.
                connection = ConnectionMultiplexer.Connect(config.GetConfiguration(security.Decrypt));
                connectionTime = DateTime.Now;
                Connected?.Invoke(this, EventArgs.Empty);
                return connection;
            }
        }
    }
}
