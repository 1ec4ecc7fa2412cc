/*
 * Converts values to and from RedisValue according to their static type T. Primitive types and
 * byte[] pass straight through RedisValue, arrays and lists of primitives go through the JSON
 * serializer as strings, and every other type goes through the entity serializer. Box reverses the
 * choice Unbox made, so a value must be read back with the same T it was written with. The choice
 * comes from the fixed type lists, not from any SerializationMode setting.
 */
using StackExchange.Redis;
using Braroro.Elvovia.Libs.Serialization;

using System;
using System.Collections.Generic;
using System.Linq;

namespace Braroro.Elvovia.TC.Libs.MemoryStorage.StackExchange
{
    public class RedisValueConverter : IRedisValueConverter
    {
        private readonly IJsonSerializer jsonSerializer;
        private readonly IEntitySerializer entitySerializer;

        public RedisValueConverter(IJsonSerializer jsonSerializer, IEntitySerializer entitySerializer)
        {
            this.jsonSerializer = jsonSerializer ?? throw new ArgumentNullException(nameof(jsonSerializer));
            this.entitySerializer = entitySerializer ?? throw new ArgumentNullException(nameof(entitySerializer));
        }

        #region Static fileds

        /// <summary>
        /// Types are matched exactly, so int? or IList&lt;int&gt; is not found here and falls
        /// through to the entity serializer.
        /// </summary>
        private static readonly Type[] SupportedRedisTypes =
        {
            typeof(string), typeof(int), typeof(double), typeof(bool), typeof(uint),
            typeof(long), typeof(ulong), typeof(float), typeof(byte[])
        };

        private static readonly Type[] SupportedJsonTypes =
        {
            typeof(string[]), typeof(List<string>), typeof(int[]), typeof(List<int>),
            typeof(double[]), typeof(List<double>), typeof(bool[]), typeof(List<bool>),
            typeof(uint[]), typeof(List<uint>), typeof(long[]), typeof(List<long>),
            typeof(ulong[]), typeof(List<ulong>), typeof(float[]), typeof(List<float>)
        };

        #endregion Static fileds       


        public RedisValue Unbox<T>(T entity)  
        {
            if (SupportedRedisTypes.Contains(typeof(T))) 
                return RedisValue.Unbox(entity);
            return SupportedJsonTypes.Contains(typeof(T))
                   ? (RedisValue)jsonSerializer.Serialize(entity)                   
                   : (RedisValue)entitySerializer.Serialize(entity);
        }

        public T Box<T>(RedisValue entity)
        {
            // A missing value gives default(T): null for reference types, 0 for int, false for
            // bool.
            if (!entity.HasValue) return default;
            if (SupportedRedisTypes.Contains(typeof(T))) 
                return (T)Convert.ChangeType(entity, typeof(T));
            return SupportedJsonTypes.Contains(typeof(T))
                   ? jsonSerializer.Deserialize<T>((string)entity)
                   : entitySerializer.Deserialize<T>((byte[])entity);
        }
    }
}
