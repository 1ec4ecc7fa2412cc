/*
 * Lets an object supply its own data for serialization as a row.
 */
namespace Braroro.Elvovia.Libs.Serialization
{
    public interface ISerializableRow
    {
        object GetObjectData();
    }
}
