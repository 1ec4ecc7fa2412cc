/*
 * Exception-free deserialization for typed XML serializers. Every exception is caught; on failure
 * obj is default(T) and the exception is returned with false.
 */
using System;

namespace Braroro.Elvovia.Libs.Serialization
{
    public static class IXmlSerializerTExtensions
    {
        public static bool TryDeserialize<T>(this IXmlSerializer<T> serializer, string value, out T obj, out Exception exception)
        {
            try
            {
                obj = serializer.Deserialize(value);
                exception = null;
                return true;
            }
            catch (Exception ex)
            {
                obj = default(T);
                exception = ex;
                return false;
            }
        }
    }
}
