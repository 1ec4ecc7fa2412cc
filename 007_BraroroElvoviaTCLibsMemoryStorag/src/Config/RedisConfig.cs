/*
 * Binds the "Redis" configuration section and turns it into StackExchange.Redis connection options
 * and serialization choices. GetConfiguration builds a single-endpoint ConfigurationOptions and
 * decrypts the password through the caller's function. GetSerialization resolves a mode from a
 * lazily built table of built-in type names plus SerializationCustom, and falls back to
 * Serialization. The table is built on first lookup, so SerializationCustom must be filled before
 * then, and later changes to it are not seen.
 */
using StackExchange.Redis;
using Braroro.Elvovia.TC.Libs.Abstractions.Config;
using Braroro.Elvovia.TC.Libs.Abstractions.Extensions;
using System;
using System.Collections.Generic;

namespace Braroro.Elvovia.TC.Libs.MemoryStorage.StackExchange.Config
{
    [ConfigSection("Redis")]
    public class RedisConfig : IRedisConfig
    {
        private Dictionary<string, SerializationMode> registerModes;

        /// <summary>
        /// The null check outside the lock is a fast path; GetRegisterModes repeats it under the
        /// lock so concurrent first callers all end up with one table.
        /// </summary>
        private Dictionary<string, SerializationMode> RegisterModes
        {
            get
            {
                if (registerModes == null)
                    registerModes = GetRegisterModes();

                return registerModes;
            }
        }

        public string Host { get; set; }
        public int Port { get; set; }
        public int Db { get; set; }
        public string Password { get; set; }

        public int ConnectTimeout { get; set; }

        public int SyncTimeout { get; set; }

        public bool EnableHotUpdate { get; set; }

        /// <summary>
        /// Used when neither the type name nor the key has an entry in the table.
        /// </summary>
        public SerializationMode Serialization { get; set; } = SerializationMode.Binary;

        public Dictionary<string, SerializationMode> SerializationCustom { get; set; }

        public string UpdateChannel { get; set; } = "StackExchange.UpdateChannel";

        public ConfigurationOptions GetConfiguration(Func<string, string> decrypt)
        {
            var configurationOptions = new ConfigurationOptions
            {
                EndPoints = { { Host, Port } },
                Password = Password != null ? decrypt(Password) : null,
                AllowAdmin = true
            };

            // Zero, the unset default, keeps the library's own timeout; any other value, e.g.
            // 5000, replaces it, and SyncTimeout below follows the same rule.
            if (ConnectTimeout != 0)
                configurationOptions.ConnectTimeout = ConnectTimeout;

            if (SyncTimeout != 0)
                configurationOptions.SyncTimeout = SyncTimeout;

            return configurationOptions;
        }

        /// <summary>
        /// The type name is checked before the key: GetSerialization&lt;int&gt;("custom") returns
        /// the built-in System.Int32 entry, None, even if SerializationCustom maps "custom" to
        /// Json.
        /// </summary>
        public SerializationMode GetSerialization<T>(string key)
        {
            if (RegisterModes.TryGetValue(typeof(T).FullName, out var mode))
                return mode;
            if (RegisterModes.TryGetValue(key, out mode))
                return mode;

            return Serialization;
        }

        readonly object lockObj = new object();

        /// <summary>
        /// Runs under lockObj: primitive types and byte[] map to None, arrays and lists of them map
        /// to Json, and every key is a Type.FullName string.
        /// </summary>
        private Dictionary<string, SerializationMode> GetRegisterModes()
        {
            lock (lockObj)
            {
				if (this.registerModes != null)
					return this.registerModes;

				var registerModes = new Dictionary<string, SerializationMode>
				{
					{ typeof(string).FullName,      SerializationMode.None },
					{ typeof(int).FullName,         SerializationMode.None },
					{ typeof(double).FullName,      SerializationMode.None },
					{ typeof(bool).FullName,        SerializationMode.None },
					{ typeof(uint).FullName,        SerializationMode.None },
					{ typeof(long).FullName,        SerializationMode.None },
					{ typeof(ulong).FullName,       SerializationMode.None },
					{ typeof(float).FullName,       SerializationMode.None },
					{ typeof(byte[]).FullName,      SerializationMode.None },

					{ typeof(string[]).FullName,            SerializationMode.Json },
					{ typeof(List<string>).FullName,        SerializationMode.Json },
					{ typeof(int[]).FullName,               SerializationMode.Json },
					{ typeof(List<int>).FullName,           SerializationMode.Json },
					{ typeof(double[]).FullName,            SerializationMode.Json },
					{ typeof(List<double>).FullName,        SerializationMode.Json },
					{ typeof(bool[]).FullName,              SerializationMode.Json },
					{ typeof(List<bool>).FullName,          SerializationMode.Json },
					{ typeof(uint[]).FullName,              SerializationMode.Json },
					{ typeof(List<uint>).FullName,          SerializationMode.Json },
					{ typeof(long[]).FullName,              SerializationMode.Json },
					{ typeof(List<long>).FullName,          SerializationMode.Json },
					{ typeof(ulong[]).FullName,             SerializationMode.Json },
					{ typeof(List<ulong>).FullName,         SerializationMode.Json },
					{ typeof(float[]).FullName,             SerializationMode.Json },
					{ typeof(List<float>).FullName,         SerializationMode.Json },
				};

				// Custom entries are applied with AddOrUpdate after the built-ins are in place; a
				// null SerializationCustom leaves only the built-ins.
				if (SerializationCustom != null)
				{
					foreach (var item in SerializationCustom)
					{
						registerModes.AddOrUpdate(item.Key, item.Value);
					}
				}

				return registerModes;
			}            
        }

        /// <summary>
        /// Shows only Host, Port and Db; the password and timeouts are left out.
        /// </summary>
        public override string ToString()
        {
            return $"{nameof(Host)}:{Host}, {nameof(Port)}:{Port}, {nameof(Db)}:{Db}";
        }
    }
}
