namespace Braroro.Elvovia.TC.Libs.Abstractions.Util
{
    /// <summary>
    /// Decrypt reverses Crypt. CryptCredential is a separate method for password strings.
    /// </summary>
    public interface ICrypter
    {
        /// <summary>
        /// Encrypt a simple text
        /// </summary>
        /// <param name="text">Text to encrypt</param>
        /// <returns>Encrypted text</returns>
        string Crypt(string text);

        /// <summary>
        /// Decrypt a simple text
        /// </summary>
        /// <param name="encryptedText">Text to decrypt</param>
        /// <returns>Decrypted text</returns>
        string Decrypt(string encryptedText);

        /// <summary>
        /// Encrypt a credential type string
        /// </summary>
        /// <param name="pass">String to encrypt</param>
        /// <returns>Encrypted string</returns>
        string CryptCredential(string pass);
    }
}
