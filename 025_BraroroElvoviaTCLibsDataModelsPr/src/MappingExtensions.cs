namespace Braroro.Elvovia.TC.Libs.DataModels.Protobuf
{
    using System;
    using System.Text;

    using Google.Protobuf;
    using Google.Protobuf.Collections;
    using Google.Protobuf.WellKnownTypes;

    using Braroro.Elvovia.TC.Libs.Abstractions.Extensions;

    /// <summary>
    ///  Mapping extensions of simple types to protobuf data models
    /// </summary>
    public static class MappingExtensions
    {
        /// <summary>
        /// Convert byte[] to protobuf ByteString
        /// </summary>
        public static ByteString ToByteString(this byte[] value)
        {
            if(value == null)
            {
                return null;
            }
            // CopyFrom copies the array, so later changes to it do not reach the ByteString.
            return ByteString.CopyFrom(value);
        }

        /// <summary>
        /// Convert object to protobuf ByteString
        /// </summary>
        public static ByteString ToByteString(this object value)
        {
            if (value == null)
            {
                return null;
            }
            return ByteString.CopyFrom(value.GetBytes());
        }

        /// <summary>
        /// Convert DateTime to protobuf Timestamp
        /// </summary>
        public static Timestamp ToTimestamp(this DateTime value)
        {
            // Timestamp.FromDateTime accepts only UTC; Local or Unspecified kinds are shifted
            // first, e.g. 10:00 local at UTC+2 becomes 08:00Z.
            return Timestamp.FromDateTime(value.ToUniversalTime());
        }

        /// <summary>
        /// Convert protobuf Any to value (knows about protobuf Integer, UInteger, Long, ULong, Float, Double, String, Timestamp, Boolean and Bytes only, returns null otherwise)
        /// </summary>
        public static Object ToObject(this Any value)
        {
            // Without a converter an AnyObject payload throws ArgumentNullException.
            return value.ToObject(null);
        }

        /// <summary>
        /// Convert protobuf Any to value giving custom (to protobuf) converter (knows about protobuf Integer, UInteger, Long, ULong, Float, Double, String, Timestamp, Boolean, Bytes, Object only, returns null otherwise)
        /// </summary>
        /// <param name="value">Protobuf Any object</param>
        /// <param name="converter">Custom converter</param>
        public static Object ToObject(this Any value, IProtocolConverter converter)
        {
            // Null in gives null out.
            if(value == null)
            {
                return null;
            }
            if (value.Is(AnyInteger.Descriptor))
            {
                return value.Unpack<AnyInteger>().Value;
            }
            if (value.Is(AnyUInteger.Descriptor))
            {
                return value.Unpack<AnyUInteger>().Value;
            }
            if (value.Is(AnyLong.Descriptor))
            {
                return value.Unpack<AnyLong>().Value;
            }
            if (value.Is(AnyULong.Descriptor))
            {
                return value.Unpack<AnyULong>().Value;
            }
            if (value.Is(AnyFloat.Descriptor))
            {
                return value.Unpack<AnyFloat>().Value;
            }
            if (value.Is(AnyDouble.Descriptor))
            {
                return value.Unpack<AnyDouble>().Value;
            }
            if (value.Is(AnyString.Descriptor))
            {
                return value.Unpack<AnyString>().Value;
            }
            if (value.Is(AnyTimestamp.Descriptor))
            {
                // ToDateTime yields Kind Utc, so a local time sent through ToAny comes back as its
                // UTC equivalent.
                return value.Unpack<AnyTimestamp>().Value.ToDateTime();
            }
            if (value.Is(AnyBoolean.Descriptor))
            {
                return value.Unpack<AnyBoolean>().Value;
            }
            if (value.Is(AnyBytes.Descriptor))
            {
                return value.Unpack<AnyBytes>().Value.ToByteArray();
            }
            // Only this branch needs the converter, so a missing converter fails here even though
            // every other kind converts without one.
            if (value.Is(AnyObject.Descriptor))
            {
                if(converter == null)
                {
                    throw new ArgumentNullException(nameof(converter));
                }
                return converter.ToObject(value.Unpack<AnyObject>());
            }
            // An unrecognised type also returns null, which cannot be told apart from a null
            // input.
            return null;
        }

        /// <summary>
        /// Convert object to protobuf Any (knows about int, uint, string float, long, ulong, double, DateTime, bool and byte[] only, returns null for a null value)
        /// </summary>
        public static Any ToAny(this Object value)
        {
            // With no converter, any IMessage or other unlisted non-null type throws
            // ArgumentNullException.
            return value.ToAny(null);

        }

        /// <summary>
        /// Convert object to protobuf Any giving custom (to protobuf) converter (knows about int, uint, string float, long, ulong, double, DateTime, bool and byte[], IMessage, object only, returns null for a null value)
        /// </summary>
        /// <param name="value">Object value</param>
        /// <param name="converter">Custom converter</param>
        public static Any ToAny(this Object value, IProtocolConverter converter)
        {
            // A boxed value matches only its exact type: a short, byte or enum is not int and
            // falls through to the converter branches below.
            if(value is int i)
            {
                return Any.Pack(new AnyInteger() { Value = i });
            }
            if (value is uint ui)
            {
                return Any.Pack(new AnyUInteger() { Value = ui });
            }
            if (value is float f)
            {
                return Any.Pack(new AnyFloat() { Value = f });
            }
            if (value is long l)
            {
                return Any.Pack(new AnyLong() { Value = l });
            }
            if (value is ulong ul)
            {
                return Any.Pack(new AnyULong() { Value = ul });
            }
            if (value is double d)
            {
                return Any.Pack(new AnyDouble() { Value = d });
            }
            if (value is string s)
            {
                return Any.Pack(new AnyString() { Value = s });
            }
            if (value is DateTime dt)
            {
                return Any.Pack(new AnyTimestamp() { Value = dt.ToTimestamp() });
            }
            if (value is bool b)
            {
                return Any.Pack(new AnyBoolean() { Value = b });
            }
            // Byte arrays are caught here before the catch-all object branch below.
            if (value is byte[] ba)
            {
                return Any.Pack(new AnyBytes() { Value = ba.ToByteString() });
            }
            // Messages must be tested before the catch-all branch so the converter's message
            // overload is used instead of its object overload.
            if (value is IMessage message)
            {
                if (converter == null)
                {
                    throw new ArgumentNullException(nameof(converter));
                }
                return Any.Pack(converter.ToAny(message));
            }
            // Every other non-null value goes to the converter; null falls through and returns
            // null.
            if(value != null)
            {
                if (converter == null)
                {
                    throw new ArgumentNullException(nameof(converter));
                }
                return Any.Pack(converter.ToAny(value));
            }
            return null;
            
        }
    }
}
