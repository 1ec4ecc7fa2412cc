namespace Braroro.Elvovia.TC.Libs.PubSub.Config
{
    /// <summary>
    /// The enumeration of all supported message queue
    /// broker encryption protocols.
    /// </summary>
    public enum EncryptionProtocol
    {
        /// <summary> No encryption </summary>
        Plaintext = 0,

        /// <summary> TLS encryption </summary>
        Tls = 1
    }
}
