using System;

namespace Braroro.Elvovia.Libs.Serialization.Json
{
    /// <summary>
    /// Marks a byte array property that the JSON serializer writes as binary.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field)]
    public sealed class JsonBinaryAttribute : Attribute
    {
        public bool IsRequired { get; set; }
    }
}
