using Braroro.Elvovia.Libs.Encryption;

namespace Braroro.Elvovia.Libs.Encryption.Config
{
    /// <summary>
    /// Interface <see cref="IEncryptionConfig"/> holds public properties related to the encryption configuration
    /// </summary>
    public interface IEncryptionConfig
    {
        /// <summary>
        /// determines if new implementations are in place then latest version is used
        /// </summary>
        /// <remarks>If this is not set the latest version will not be used </remarks>
        bool LatestVersion
        {
            // Read by the encryption setup; when false, older implementations stay in use even if
            // newer ones exist.
            get;
            set;
        }

    }
}
