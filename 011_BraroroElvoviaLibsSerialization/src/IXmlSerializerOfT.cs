/*
 * Typed XML serializer contract for a single type T.
 */
using System.Text;

namespace Braroro.Elvovia.Libs.Serialization
{
    public interface IXmlSerializer<T>
    {
        string Serialize(T obj);
        string Serialize(T obj, Encoding encoding);
        T Deserialize(string xml);
    }
}
