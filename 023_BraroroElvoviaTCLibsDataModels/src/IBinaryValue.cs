/*
 * Lets a type carry a raw byte array that callers can read and replace.
 */
namespace Braroro.Elvovia.TC.Libs.DataModels
{
    public interface IBinaryValue
    {
        byte[] Value { get; set; }
    }
}
