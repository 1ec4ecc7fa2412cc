/*
 * Declares the Redis settings: connection target, timeouts, an update channel with a hot-update
 * switch, and the default serialization mode with per-key or per-type overrides that
 * GetSerialization resolves.
 */
using StackExchange.Redis;
using System;
using System.Collections.Generic;

namespace Braroro.Elvovia.TC.Libs.MemoryStorage.StackExchange.Config
{
    public interface IRedisConfig
    {
        string Host { get; set; }
        int Port { get; set; }
        int Db { get; set; }
        string Password { get; }

        int ConnectTimeout { get; }

        int SyncTimeout { get; }

        string UpdateChannel { get; }

        bool EnableHotUpdate { get; }

        SerializationMode Serialization { get; }

        Dictionary<string, SerializationMode> SerializationCustom { get; }

        ConfigurationOptions GetConfiguration(Func<string, string> decrypt);

        SerializationMode GetSerialization<T>(string key);
    }
}
