/*
 * Converts objects to and from Json and XML text. Json goes through Json.NET and picks an array or
 * an object root from the target type. XML goes through XmlSerializer, with DTDs ignored and no
 * external resolver. RestRequest.AddContent calls the two Serialize methods when it builds request
 * bodies.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml;
using System.Xml.Serialization;

namespace Braroro.Elvovia.TC.Libs.Rest.Microsoft
{
    internal static class RestSerializer
    {
        #region Json

        /// <summary>
        /// A null object gives an empty string instead of the Json literal "null".
        /// </summary>
        public static string SerializeJson(object obj)
        {
            if (obj == null)
            {
                return "";
            }
            return JsonConvert.SerializeObject(obj);
        }

        /// <summary>
        /// Deserialize a Json in a specific Type.
        /// </summary>
        /// <typeparam name="T"> type </typeparam>
        /// <param name="json"></param>
        /// <returns></returns>
        public static T DeserializeJson<T>(string json)
        {
            // A type counts as an array when it is an array, List<T> or a subclass of it,
            // IEnumerable<T> itself, or anything implementing ICollection<T> but not
            // IDictionary<K,V>. So HashSet<int> reads an array, and Dictionary<string,int> reads
            // an object.
            bool IsJArray(Type type)
            {
                return type.IsArray || IsGenericType(type, typeof(List<>)) || IsGenericType(type, typeof(IEnumerable<>))
                    || (ImplementsGeneric(type, typeof(ICollection<>)) && !ImplementsGeneric(type, typeof(IDictionary<,>)));
            }

            // The type itself is included with its interfaces, so T declared as ICollection<X>
            // also matches.
            bool ImplementsGeneric(Type type, Type genericType)
            {
                return new[] { type }.Concat(type.GetInterfaces())
                    .Any(i => i.IsGenericType && i.GetGenericTypeDefinition() == genericType);
            }

            // Walks base classes only, not interfaces. For IEnumerable<> this therefore matches
            // only when T is IEnumerable<X> itself.
            bool IsGenericType(Type type, Type genericType)
            {
                while (type != null)
                {
                    if (type.IsGenericType && type.GetGenericTypeDefinition() == genericType)
                    {
                        return true;
                    }
                    type = type.BaseType;
                }
                return false;
            }

            // Null, empty or whitespace input returns default(T) without parsing.
            if (string.IsNullOrWhiteSpace(json))
                return default;

            var type = typeof(T);
            // The JSON root must match the shape chosen from T: an object for ordinary types and
            // an array for collection types.
            var jsonObject = (!IsJArray(type)) ?
                                (JContainer)JsonConvert.DeserializeObject<JObject>(json) :
                                (JContainer)JsonConvert.DeserializeObject<JArray>(json);

            // JSON whose root is the literal null produces no container and returns default(T).
            return (jsonObject != null) ? (T)jsonObject.ToObject(type) : default;
        }

        /// <summary>
        /// Read the json file
        /// </summary>
        /// <typeparam name="T">Type of list objects in the path desired</typeparam>
        /// <param name="json"></param>
        /// <param name="path"></param>
        /// <returns></returns>
        public static List<T> ReadJson<T>(string json, string path)
        {
            // Empty JSON returns null rather than an empty list, and a path is required only when
            // there is JSON to read.
            if (!string.IsNullOrWhiteSpace(json))
            {
                if (!string.IsNullOrWhiteSpace(path))
                {
                    // The root must be a JSON object. For example, the path "$.items[*]" turns
                    // each element of items into a T.
                    return JObject.Parse(json)
                            .SelectTokens(path)
                            .Select(o => o.ToObject<T>())
                            .ToList();
                }
                else
                    throw new ArgumentException("path can't be null or empty", nameof(path));
            }

            return null;
        }
        #endregion

        #region XML

        public static T DeserializeXml<T>(string value)
        {
            return (T)DeserializeXml(typeof(T), value);
        }

        /// <summary>
        /// The serializer is built from the runtime type, so obj must not be null. Because
        /// StringWriter reports UTF-16, the XML declaration names utf-16.
        /// </summary>
        public static string SerializeXml(object obj)
        {
            using (StringWriter strWriter = new StringWriter())
            {
                XmlSerializer xmlSer = new XmlSerializer(obj.GetType());

                // Serialize and return
                xmlSer.Serialize(strWriter, obj);
                return strWriter.ToString();
            }
        }

        /// <summary>
        /// The cast in the generic overload assumes the XML root matches the requested type.
        /// </summary>
        public static object DeserializeXml(Type type, string value)
        {
            XmlSerializer xmlSer = new XmlSerializer(type);

            // With DtdProcessing.Ignore and a null XmlResolver, any DOCTYPE is skipped and no
            // external resources are fetched during reading.
            using (var sr = new StringReader(value))
            using (var xmlReader = XmlReader.Create(sr, new XmlReaderSettings { DtdProcessing = DtdProcessing.Ignore, XmlResolver = null }))
            {
                return xmlSer.Deserialize(xmlReader);
            }
        }

        #endregion
    }
}
