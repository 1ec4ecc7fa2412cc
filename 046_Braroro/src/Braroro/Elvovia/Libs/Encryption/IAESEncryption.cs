using System.Security.Cryptography;

namespace Braroro.Elvovia.Libs.Encryption
{
    /// <summary>
    /// holds an interface for the aes encryption/decryption
    /// </summary>
    public interface IAESEncryption : IEncryption
    {
        /// <summary>
        /// Makes decryption of a string without salt
        /// </summary>
        /// <param name="what">Encrypted <see cref="string"/></param>
        /// <param name="passwordBytes">Password <see cref="string"/></param>
        /// <returns></returns>
        byte[] DecryptWithNoSalt(byte[] what, byte[] passwordBytes);

        /// <summary>
        /// Makes encryption of a string
        /// </summary>
        /// <param name="what"><see cref="string"/></param>
        /// <param name="passwordBytes"></param>
        /// <returns></returns>
        byte[] EncryptWithNoSalt(byte[] what, byte[] passwordBytes);

        /// <summary>
        /// Makes decryption of a string
        /// </summary>
        /// <param name="what">Encrypted <see cref="string"/></param>
        /// <param name="passwordBytes">Password <see cref="string"/></param>
        /// <param name="salt"><see cref="string"/></param>
        /// <returns></returns>
        string DecryptStringWithSalt(string what, string passwordBytes, string salt);

        /// <summary>
        /// Makes encryption of a <see cref="string"/>
        /// </summary>
        /// <param name="what"><see cref="string"/></param>
        /// <param name="passwordBytes"></param>
        /// <param name="salt"></param>
        /// <returns></returns>
        string EncryptStringWithSalt(string what, string passwordBytes, string salt);

        /// <summary>
        ///  Makes encryption of a <see cref="byte[]"/>
        /// </summary>
        /// <param name="bytesToBeEncrypted"></param>
        /// <param name="passwordBytes"></param>
        /// <param name="salt"></param>
        /// <returns></returns>
        byte[] AESEncrypt(byte[] bytesToBeEncrypted, byte[] passwordBytes, string salt);

        /// <summary>
        /// Makes decryption of a <see cref="byte[]"/>
        /// </summary>
        /// <param name="bytesToBeDecrypted"></param>
        /// <param name="passwordBytes"></param>
        /// <param name="salt"></param>
        /// <returns></returns>
        byte[] AESDecrypt(byte[] bytesToBeDecrypted, byte[] passwordBytes, string salt);

    }
}
