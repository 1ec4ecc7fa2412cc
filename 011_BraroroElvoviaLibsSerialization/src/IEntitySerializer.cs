/*
 * Declares a contract for converting any entity to bytes and back.
 */
namespace Braroro.Elvovia.Libs.Serialization
{
    public interface IEntitySerializer
    {
        byte[] Serialize<T>(T entity);

        T Deserialize<T>(byte[] entityBytes);
    }
}
