/*
 * Converts between Message objects and byte arrays in both directions.
 */
namespace Braroro.Elvovia.TC.Libs.DataModels
{
    public interface IProtocolSerializer
    {
        byte[] Serialize(Message entity);
        Message Deserialize(byte[] entityBytes);
    }
}
