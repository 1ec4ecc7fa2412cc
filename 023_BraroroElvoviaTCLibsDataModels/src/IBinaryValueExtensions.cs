/*
 * Converts between typed values and the raw byte array held by an IBinaryValue. Reads look up a
 * decoder by the requested type in Converters. Writes either use a typed SetValue overload that
 * emits BitConverter bytes or UTF-16 text, or go through Serializers, keyed by the runtime type.
 * Int64, Byte, Decimal and DateTime have no binary form here. They are read by parsing UTF-16
 * text, which is what the generic SetValue<T> writes, because such values bind to that overload
 * and are stored as their ToString output. Enums follow the same text path.
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace Braroro.Elvovia.TC.Libs.DataModels {
    public static class IBinaryValueExtensions {
        /// <summary>
        /// Decoders keyed by the target type. The binary entries read from offset 0, so a stored
        /// array must start with the value's bytes. The String entry decodes the whole array as
        /// UTF-16, and the last four entries parse that text; for example, "42" stored as UTF-16
        /// reads back as Int64 42.
        /// </summary>
        private static readonly Dictionary<Type, Func<byte[], object>> Converters = new Dictionary<Type, Func<byte[], object>>
        {
            {typeof(Int32), bytes => BitConverter.ToInt32(bytes, 0)},
            {typeof(Double), bytes => BitConverter.ToDouble(bytes, 0)},
            {typeof(Boolean), bytes => BitConverter.ToBoolean(bytes, 0)},
            {typeof(Char), bytes => BitConverter.ToChar(bytes, 0)},
            {typeof(Int16), bytes => BitConverter.ToInt16(bytes, 0)},
            {typeof(Single), bytes => BitConverter.ToSingle(bytes, 0)},
            {typeof(String), Encoding.Unicode.GetString},
            {typeof(UInt16), bytes => BitConverter.ToUInt16(bytes, 0)},
            {typeof(UInt32), bytes => BitConverter.ToUInt32(bytes, 0)},
            {typeof(UInt64), bytes => BitConverter.ToUInt64(bytes, 0)},
            {typeof(Int64), bytes => Int64.Parse(Encoding.Unicode.GetString(bytes))},
            {typeof(Byte), bytes => Byte.Parse(Encoding.Unicode.GetString(bytes))},
            {typeof(Decimal), bytes => Decimal.Parse(Encoding.Unicode.GetString(bytes))},
            {typeof(DateTime), bytes => DateTime.Parse(Encoding.Unicode.GetString(bytes))}
        };

        /// <summary>
        /// Encoders keyed by the exact runtime type of a boxed value, used by SetValue(object). A
        /// type missing here, such as Int64 or DateTime, makes the dictionary indexer throw
        /// KeyNotFoundException.
        /// </summary>
        private static readonly Dictionary<Type, Func<object, byte[]>> Serializers = new Dictionary<Type, Func<object, byte[]>>
        {
            {typeof(Int32), value => BitConverter.GetBytes((Int32) value)},
            {typeof(Double), value => BitConverter.GetBytes((Double) value)},
            {typeof(Boolean), value => BitConverter.GetBytes((Boolean) value)},
            {typeof(Char), value => BitConverter.GetBytes((Char) value)},
            {typeof(Int16), value => BitConverter.GetBytes((Int16) value)},
            {typeof(Single), value => BitConverter.GetBytes((Single) value)},
            {typeof(String), value => Encoding.Unicode.GetBytes((String) value)},
            {typeof(UInt16), value => BitConverter.GetBytes((UInt16) value)},
            {typeof(UInt32), value => BitConverter.GetBytes((UInt32) value)},
            {typeof(UInt64), value => BitConverter.GetBytes((UInt64) value)}
        };

        public static Object GetValue(this IBinaryValue message, Type type) {
            // A known type with bytes present is decoded directly. Otherwise an enum is read as
            // its name text through the String converter and Enum.Parse, and any other type yields
            // null.
            if (message?.Value != null && Converters.ContainsKey(type))
                return Converters[type](message.Value);
            return type.IsEnum ? Enum.Parse(type, message.GetValue<String>()) : null;
        }

        public static T GetValue<T>(this IBinaryValue message) {
            // The result is unboxed, so T must be exactly the type the converter produces;
            // GetValue<long> works because the Int64 entry returns a boxed long.
            return (T) message.GetValue(typeof(T));
        }

        public static void SetValue<T>(this IBinaryValue message, T value) {
            // Chosen for types without a dedicated overload, so an Int64 of 42 is stored as the
            // UTF-16 text "42", which the Int64 converter later parses.
            message.SetValue(value.ToString());
        }

        public static void SetValue(this IBinaryValue message, int value) {
            message.SetValue(BitConverter.GetBytes(value));
        }

        public static void SetValue(this IBinaryValue message, double value) {
            message.SetValue(BitConverter.GetBytes(value));
        }

        public static void SetValue(this IBinaryValue message, String value) {
            message.SetValue(Encoding.Unicode.GetBytes(value));
        }

        public static void SetValue(this IBinaryValue message, bool value) {
            message.SetValue(BitConverter.GetBytes(value));
        }

        public static void SetValue(this IBinaryValue message, char value) {
            message.SetValue(BitConverter.GetBytes(value));
        }

        public static void SetValue(this IBinaryValue message, Int16 value) {
            message.SetValue(BitConverter.GetBytes(value));
        }

        public static void SetValue(this IBinaryValue message, float value) {
            message.SetValue(BitConverter.GetBytes(value));
        }

        public static void SetValue(this IBinaryValue message, UInt16 value) {
            message.SetValue(BitConverter.GetBytes(value));
        }

        public static void SetValue(this IBinaryValue message, UInt32 value) {
            message.SetValue(BitConverter.GetBytes(value));
        }

        public static void SetValue(this IBinaryValue message, UInt64 value) {
            message.SetValue(BitConverter.GetBytes(value));
        }

        public static void SetValue(this IBinaryValue message, object value) {
            message.Value = Serializers[value.GetType()](value);
        }

        public static void SetValue(this IBinaryValue message, byte[] value) {
            // Stores the array reference as given; the typed overloads above all funnel their
            // bytes into this one.
            message.Value = value;
        }
    }
}
