/*
 * Typed XML serializer for T that builds its XmlSerializer once per instance and reuses it for
 * every call. Plain strings go in and out through StringWriter and StringReader. The encoding
 * overload writes indented XML to a memory stream and decodes those bytes with the same encoding.
 */
using System.IO;
using System.Xml;
using System.Xml.Serialization;

namespace Braroro.Elvovia.Libs.Serialization
{
    public class XmlSerializer<T> : IXmlSerializer<T>
    {
        /// <summary>
        /// Built once when the instance is created and shared by all three methods, so a type that
        /// XmlSerializer cannot handle fails at construction.
        /// </summary>
        private XmlSerializer xs = new XmlSerializer(typeof(T));

        public string Serialize(T obj)
        {
            using (StringWriter sw = new StringWriter())
            {
                xs.Serialize(sw, obj);
                return sw.ToString();
            }
        }

        public string Serialize(T obj, System.Text.Encoding encoding)
        {
            using (var stream = new MemoryStream())
            {
                using (var writer = new XmlTextWriter(stream, encoding) { Formatting = Formatting.Indented })
                {
                    xs.Serialize(writer, obj);

                    stream.Seek(0, SeekOrigin.Begin);
                    // ToArray copies the whole buffer whatever the position, and the bytes are
                    // decoded with the same encoding the writer used.
                    return encoding.GetString(stream.ToArray());
                }
            }
        }

        public T Deserialize(string xml)
        {
            using (StringReader sr = new StringReader(xml))
                return (T)xs.Deserialize(sr);
        }
    }
}
