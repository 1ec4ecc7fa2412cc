namespace Braroro.Elvovia.TC.Libs.MemoryStorage.StackExchange.Config
{
    /// <summary>
    /// Hold availible serialization modes
    /// </summary>
    public enum SerializationMode
    {
        /// <summary>
        /// Binary serialization
        /// </summary>
        Binary,
        /// <summary>
        /// Json serialization using ServiceStack.Text.JsonSerializer
        /// </summary>
        Json,
        /// <summary>
        /// Xml serialization
        /// </summary>
        Xml
    }
}
