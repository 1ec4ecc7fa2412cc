/*
 * Declares AES encryption and decryption for plain text strings and image byte arrays, plus
 * unsalted byte decryption.
 */
namespace Encryption
{
    public interface IAES
    {  
        /// <summary>
        /// Unlike IAESEncryption.DecryptWithNoSalt, no password is passed, so any key comes from
        /// the implementing class.
        /// </summary>
        byte[] DecryptWithNoSalt(byte[] what);
        string PlainTextEncryption(string input);
        string PlainTextDecryption(string input);
        byte[] ImageAESEncryption(byte[] bytesToBeEncrypted);
        byte[] ImageAESDecryption(byte[] bytesToBeEncrypted);
    }
}
