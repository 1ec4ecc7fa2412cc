/*
 * XML serializer contract that adds an explicit output encoding and optional namespace
 * declarations.
 */
using System.Text;
using System.Xml.Serialization;

namespace Braroro.Elvovia.Libs.Serialization
{
    public interface IXmlSerializer : ISerializer<string>
    {
        string Serialize(object obj, Encoding encoding);
        string Serialize(object obj, Encoding encoding, XmlSerializerNamespaces namespaces);

        string SerializeFile(string path, object obj, Encoding encoding);
    }
}
