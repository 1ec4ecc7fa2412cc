/*
 * Converts values of T to and from RedisValue in one SerializationMode. None goes through
 * RedisValue.Unbox and Convert.ChangeType, Json and Xml write text, and any other mode uses binary
 * formatting. SetSerialization sets the unbox and box delegates together, so writes and reads
 * share one mode. When a read fails with a SerializationException, Box tries the other modes and
 * switches the converter to the first one that works, for all later reads and writes.
 */
using StackExchange.Redis;
using Braroro.Elvovia.TC.Libs.Abstractions.Logging;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace Braroro.Elvovia.TC.Libs.MemoryStorage.StackExchange
{
    internal class RedisValueConverter<T>
    {        
        private SerializationMode serializationMode;

        private Func<object, RedisValue> unbox;
        private Func<RedisValue, object> box;


        internal RedisValueConverter(SerializationMode serializationMode)
        {
            SetSerialization(serializationMode);
        }

        internal RedisValue Unbox(T value)
        {
            return unbox(value);
        }

        internal RedisValue[] Unbox(IEnumerable<T> values)
        {
            return values.Select(x => unbox(x)).ToArray();
        }

        internal T Box(RedisValue value)
        {
            // A missing key or field (no value) gives default(T), which is null for reference
            // types and zero for numbers, without calling the delegates.
            if (!value.HasValue)
                return default(T);

            try
            {
                return (T)box(value);
            }
            catch (SerializationException ex)
            {
                // Only a SerializationException starts this fallback; other exceptions propagate
                // to the caller. The other modes are tried from the highest enum value down, and
                // each failure is only logged at debug level.
                foreach (var mode in Enum.GetValues(typeof(SerializationMode)).Cast<SerializationMode>().Where(c => c != serializationMode).OrderByDescending(c => c))
                {
                    try
                    {
                        var val = (T)GetBoxFunction(mode).Invoke(value);
                        Logger.Warn($"Serialization error boxing redis value for {typeof(T).FullName}. Expected '{serializationMode}' but the value is {mode}. Exception: {ex.Message}. Set serialization mode on {mode}");
                        // The mode found replaces the configured one, including the unbox
                        // delegate, so values written afterwards use the format just detected.
                        SetSerialization(mode);
                        return val;
                    }
                    catch (Exception retryEx)
                    {
                        Logger.Debug($"Serialization try {mode} don't works. Exception: {retryEx.Message}");
                    }
                }

                // Every mode failed; the first exception is kept as the inner exception.
                throw new SerializationException($"Serialization error boxing redis value for {typeof(T).FullName}. Expected '{serializationMode}'", ex);
            }
        }

        internal IEnumerable<T> Box(IEnumerable<RedisValue> values)
        {
            // Lazy: each value is boxed only when the result is enumerated, so a mode switch on
            // one element applies to the elements read after it.
            return values.Select(x => Box(x));
        }

        private void SetSerialization(SerializationMode serializationMode)
        {
            this.serializationMode = serializationMode; 

            unbox = serializationMode switch
            {
                SerializationMode.None => RedisValue.Unbox,
                SerializationMode.Json => ToJSon,
                SerializationMode.Xml => ToXml,
                _ => ToBytes
            };

            box = GetBoxFunction(serializationMode);
        }

        private Func<RedisValue, object> GetBoxFunction(SerializationMode serializationMode)
        {
            return serializationMode switch
            {
                SerializationMode.None => v => Convert.ChangeType(v, typeof(T)),
                SerializationMode.Json => FromJSon,
                SerializationMode.Xml => FromXml,
                _ => FromBytes
            };
        }

        private RedisValue ToBytes(object value)
        {
            using (var memStream = new MemoryStream())
            {
                var formatter = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
                formatter.Serialize(memStream, value);
                memStream.Position = 0;
                // The stream is rewound and read back whole; a stream longer than int.MaxValue
                // bytes makes Convert.ToInt32 throw OverflowException.
                using (var reader = new BinaryReader(memStream, System.Text.Encoding.UTF8))
                {
                    return reader.ReadBytes(Convert.ToInt32(memStream.Length));
                }
            }
        }

        private RedisValue ToJSon(object value)
        {
            return ServiceStack.Text.JsonSerializer.SerializeToString(value);
        }

        private RedisValue ToXml(object value)
        {
            using (var stringWriter = new StringWriter())
            {
                // The serializer is built for the runtime type of the value, while FromXml reads
                // with typeof(T).
                var xmlSerializer = new XmlSerializer(value.GetType());
                xmlSerializer.Serialize(stringWriter, value);
                return stringWriter.ToString();
            }
        }

        private object FromBytes(RedisValue value)
        {
            using (var stream = new MemoryStream(value))
            {
                var formatter = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
                return formatter.Deserialize(stream);
            }
        }

        private object FromJSon(RedisValue value)
        {
            return ServiceStack.Text.JsonSerializer.DeserializeFromString(value, typeof(T));
        }

        private object FromXml(RedisValue value)
        {
            var xmlSerializer = new XmlSerializer(typeof(T));
            using (var stringReader = new StringReader(value))
            {
                return xmlSerializer.Deserialize(stringReader);
            }
        }
    }
}
