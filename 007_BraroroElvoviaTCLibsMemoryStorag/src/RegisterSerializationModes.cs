/*
 * Keeps a serialization-mode table shared through a Redis hash, so a mode set by one process is
 * seen by others that load later. The table starts with the same built-in type-name entries as
 * RedisConfig and adds every field of the SerializationModes hash on first use. Set updates the
 * local table and then writes the hash; Get<T> tries the key, then the type name, then
 * config.Serialization. The table is loaded once, so hash entries that other processes write
 * afterwards are not picked up.
 */
using StackExchange.Redis;
using Braroro.Elvovia.TC.Libs.Abstractions.Extensions;
using Braroro.Elvovia.TC.Libs.MemoryStorage.StackExchange.Config;
using System;
using System.Collections.Generic;

namespace Braroro.Elvovia.TC.Libs.MemoryStorage.StackExchange
{
    internal class RegisterSerializationModes : IRegisterSerializationModes
    {
        /// <summary>
        /// Name of the Redis hash whose fields are keys and whose values are SerializationMode
        /// names.
        /// </summary>
        private const string SerializationHashKey = "SerializationModes";

        private readonly IRedisConfig config;
        private readonly IRedisDatabaseLink link;
        private Dictionary<string, SerializationMode> registerModes;
        /// <summary>
        /// The null check outside the lock is a fast path; GetRegisterModes checks again under
        /// lockObj so only one load from Redis is kept.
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

        readonly object lockObj = new object();

        public RegisterSerializationModes(IRedisDatabaseLink link, IRedisConfig config)
        {
            this.link = link ?? throw new ArgumentNullException(nameof(link));
            this.config = config ?? throw new ArgumentNullException(nameof(config));            
        }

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

				// HashGetAll runs while lockObj is held, so the first lookup blocks other callers
				// until Redis answers. Each stored value is parsed by name, e.g. "Json"; a value
				// that is not a SerializationMode name makes Enum.Parse throw, the table stays
				// unassigned, and the next access tries the load again.
				foreach (var item in link.Database.HashGetAll(SerializationHashKey))
				{
					registerModes.Add(item.Name, (SerializationMode)Enum.Parse(typeof(SerializationMode), item.Value.ToString()));
				}

				return registerModes;
			}            
        }

        public void Set(string key, SerializationMode mode)
        {
            lock (lockObj)
                RegisterModes.AddOrUpdate(key, mode);

            // The hash is written outside the lock, so if Redis fails the local table has already
            // been updated.
            link.Database.HashSet(SerializationHashKey, new HashEntry[] {
                new HashEntry(key, mode.ToString())
            });
        }

        public SerializationMode Get<T>(string key)
        {
            lock (lockObj)
            {
                // The key is checked before the type name, the reverse of
                // RedisConfig.GetSerialization: a key registered as Json makes Get<string> return
                // Json instead of None.
                if (RegisterModes.TryGetValue(key, out var mode))
                    return mode;

                if (RegisterModes.TryGetValue(typeof(T).FullName, out mode))
                    return mode;
            }

            return config.Serialization;
        }
    }
}
