/*
 * Encodings a stored value can use; both registries map primitives to None and collections of
 * primitives to Json.
 */
namespace Braroro.Elvovia.TC.Libs.MemoryStorage.StackExchange
{
    public enum SerializationMode
    {
        None,   
        Binary,
        Json,
        Xml
    }
}
