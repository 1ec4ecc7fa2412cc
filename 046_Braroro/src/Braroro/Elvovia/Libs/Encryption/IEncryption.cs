namespace Braroro.Elvovia.Libs.Encryption
{
    /// <summary>
    /// Interfaces for password based encryption 
    /// </summary>
    public interface IEncryption
    {
        /// <summary>
        /// Encrypt <see cref="string"/> , Mainly used for password encryption
        /// </summary>
        /// <param name="what"><see cref="string"/> what to be encrypted </param>
        /// <param name="passphrase">salt simply can be the password </param>
        /// <returns></returns>
        string Encrypt(string what , string passphrase);

        /// <summary>
        /// Encrypt <see cref="byte[]"/> , Mainly used for image encryptions..
        /// </summary>
        /// <param name="what"><see cref="byte[]"/> what to be encrypted </param>
        /// <param name="passphrase">salt simply can be the password </param>
        /// <returns></returns>
        byte[] Encrypt(byte[] what, string passphrase);

        /// <summary>
        /// Decrypt <see cref="string"/>, Mainly for password decryptions
        /// </summary>
        /// <param name="what"><see cref="string"/> what to be decrypted </param>
        /// <param name="passphrase">salt simply can be the password</param>
        /// <returns></returns>
        string Decrypt(string what, string passphrase);

        /// <summary>
        /// Decrypt <see cref="byte[]"/>, Mainly for image decryptions 
        /// </summary>
        /// <param name="what"><see cref="byte[]"/> what to be decrypted </param>
        /// <param name="passphrase">salt simply can be the password  </param>
        /// <returns></returns>
        byte[] Decrypt(byte[] what, string passphrase);

    }
}
