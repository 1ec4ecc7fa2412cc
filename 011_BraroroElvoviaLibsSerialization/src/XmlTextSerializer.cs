/*
 * Serializes any object to XML text and back with System.Xml.Serialization, building a new
 * XmlSerializer for each call from the object's runtime type or the requested Type. The
 * encoding-aware Serialize writes indented XML into a memory stream and decodes it back to a
 * string. Every SerializeFile overload goes through it before passing the text to IFileHelper.
 * DeserializeFile checks existence through IFileHelper, then opens the file itself with a
 * FileStream.
 */
using Braroro.Elvovia.Libs.IO;
using System;
using System.IO;
using System.Text;
using System.Xml;
using System.Xml.Serialization;

namespace Braroro.Elvovia.Libs.Serialization
{
    public class XmlTextSerializer : IXmlSerializer
    {
        private readonly IFileHelper fileHelper;

        public XmlTextSerializer(IFileHelper fileHelper)
        {
            this.fileHelper = fileHelper ?? throw new ArgumentNullException(nameof(fileHelper));
        }

        public bool FileExists(string path)
        {
            return fileHelper.FileExists(path);
        }

        /// <summary>
        /// Uses obj.GetType(), so a subclass instance gets its own root element, and a null obj
        /// throws NullReferenceException.
        /// </summary>
        public string Serialize(object obj)
        {
            using (var sw = new StringWriter())
            {
                var ser = new XmlSerializer(obj.GetType());
                ser.Serialize(sw, obj);
                return sw.ToString();
            }
        }

        public string Serialize(object obj, Encoding encoding)
        {
            return Serialize(obj, encoding, null);
        }

        public string Serialize(object obj, Encoding encoding, XmlSerializerNamespaces namespaces)
        {
            using (var stream = new MemoryStream())
            {
                using (var writer = new XmlTextWriter(stream, encoding) { Formatting = Formatting.Indented })
                {
                    var ser = new XmlSerializer(obj.GetType());
                    // With null namespaces the serializer writes its default namespace
                    // declarations.
                    if (namespaces == null)
                    {
                        ser.Serialize(writer, obj);
                    }
                    else
                    {
                        ser.Serialize(writer, obj, namespaces);
                    }

                    // The stream is rewound so the reader starts at the first byte the writer
                    // produced.
                    stream.Seek(0, SeekOrigin.Begin);
                    // leaveOpen true stops the reader from closing the stream, which the enclosing
                    // writer still owns and disposes. Byte order mark detection strips any mark at
                    // the start from the returned string.
                    using (var reader = new StreamReader(stream, encoding, true, 1024, true))
                        return reader.ReadToEnd();
                }
            }
        }

        /// <summary>
        /// Defaults to UTF-8 with no extra namespaces.
        /// </summary>
        public string SerializeFile(string path, object obj)
        {
            return SerializeFile(path, obj, Encoding.UTF8);
        }

        public string SerializeFile(string path, object obj, Encoding encoding)
        {
            return SerializeFile(path, obj, encoding, null);
        }

        /// <summary>
        /// The encoding shapes the XML produced in memory. How the returned string is encoded on
        /// disk is left to WriteToFile.
        /// </summary>
        public string SerializeFile(string path, object obj, Encoding encoding, XmlSerializerNamespaces namespaces)
        {
            var content = Serialize(obj, encoding, namespaces);
            fileHelper.WriteToFile(path, content);
            return content;
        }

        public object Deserialize(Type type, string value)
        {
            // A new XmlSerializer is built for each call from the requested type rather than from
            // the content.
            var ser = new XmlSerializer(type);
            using (var sw = new StringReader(value))
                return ser.Deserialize(sw);
        }

        public object DeserializeFile(string path, Type type)
        {
            // A missing file returns null, as BinarySerializer does.
            if (fileHelper.FileExists(path) == false) return null;

            // FileShare.ReadWrite allows opening a file that other handles already hold open for
            // reading or writing.
            using (FileStream fileStream = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            {
                using (StreamReader streamReader = new StreamReader(fileStream, new UTF8Encoding()))
                {
                    var ser = new XmlSerializer(type);
                    // The whole text is read as UTF-8, re-encoded to UTF-8 bytes without a byte
                    // order mark, and parsed from a memory stream.
                    MemoryStream stream = new MemoryStream(new UTF8Encoding().GetBytes(streamReader.ReadToEnd()));
                    return ser.Deserialize(stream);
                }
            }
        }
    }
}
