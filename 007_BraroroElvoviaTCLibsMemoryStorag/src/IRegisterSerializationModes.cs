/*
 * Serialization-mode registry: Set records a mode under a key, and Get<T> resolves one for a key
 * and a type.
 */
using StackExchange.Redis;
using Braroro.Elvovia.TC.Libs.Abstractions.Extensions;
using Braroro.Elvovia.TC.Libs.MemoryStorage.StackExchange.Config;

namespace Braroro.Elvovia.TC.Libs.MemoryStorage.StackExchange
{
    internal interface IRegisterSerializationModes
    {
        void Set(string key, SerializationMode mode);

        SerializationMode Get<T>(string key);
    }
}
