/*
 * Encrypts and decrypts text and hashes credentials. Crypt and Decrypt share a fixed key derived
 * from the Key constant, and Crypt's Base64 output uses the layout Decrypt expects: the random IV
 * followed by the ciphertext. Any failure inside either method is rethrown as
 * CryptographicException wrapping the cause; empty or null input is rejected earlier with
 * ArgumentException.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace Braroro.Elvovia.TC.Libs.Abstractions.Util
{
    public class Crypter : ICrypter
    {
        /// <summary>
        /// Base cypher key that is used to add more variance to the encryption.
        /// </summary>
        private const string Key = "<encryption-key>";

        public string Crypt(string text)
        {
            if (string.IsNullOrEmpty(text))
                throw new ArgumentException("The text must have valid value.", nameof(text));

            try
            {
                var input = Encoding.UTF8.GetBytes(text);
                var hash = new SHA512CryptoServiceProvider();
                var bytes = new byte[24];
                // The AES key is the first 24 bytes of the SHA-512 hash of Key, giving a 192-bit
                // key that Decrypt rebuilds identically.
                Buffer.BlockCopy(hash.ComputeHash(Encoding.UTF8.GetBytes(Key)), 0, bytes, 0, 24);

                using (var aes = Aes.Create())
                {
                    aes.Key = bytes;

                    // aes.IV is the random IV generated by Aes.Create, so each call on the same
                    // text yields different output.
                    using (var encryptor = aes.CreateEncryptor(aes.Key, aes.IV))
                    using (var ms = new MemoryStream())
                    {
                        // Disposing the CryptoStream before ms.ToArray writes the final padded
                        // block; reading the stream earlier would miss it.
                        using (var cs = new CryptoStream(ms, encryptor, CryptoStreamMode.Write))
                        using (var cms = new MemoryStream(input))
                            cms.CopyTo(cs);

                        var encryptedAssembly = ms.ToArray();
                        var encryptedText = new byte[aes.IV.Length + encryptedAssembly.Length];

                        // Output layout is IV first, then ciphertext; for example, a 16-byte IV
                        // and 32 bytes of ciphertext give 48 bytes before Base64 encoding.
                        Array.ConstrainedCopy(aes.IV, 0, encryptedText, 0, aes.IV.Length);
                        Array.ConstrainedCopy(encryptedAssembly, 0, encryptedText, aes.IV.Length, encryptedAssembly.Length);

                        return Convert.ToBase64String(encryptedText);
                    }
                }
            }
            catch (Exception ex)
            {
                throw new CryptographicException($"Crypter: Invalid text to crypt", ex);
            }
        }

        public string Decrypt(string encryptedText)
        {
            if (string.IsNullOrEmpty(encryptedText))
                throw new ArgumentException("The encrypted text must have valid value.", nameof(encryptedText));

            try
            {
                var encryptedBytes = Convert.FromBase64String(encryptedText);
                var bytes = new byte[encryptedBytes.Length];

                var hash = new SHA512CryptoServiceProvider();
                var keyBytes = new byte[24];
                Buffer.BlockCopy(hash.ComputeHash(Encoding.UTF8.GetBytes(Key)), 0, keyBytes, 0, 24);

                using (var aes = Aes.Create())
                {
                    aes.Key = keyBytes;

                    var iv = new byte[aes.IV.Length];
                    // Everything after the IV-sized prefix is ciphertext. AES uses a 16-byte IV,
                    // so a 48-byte input leaves 32 bytes to decrypt.
                    var encryptedAssembly = new byte[bytes.Length - iv.Length];

                    Array.ConstrainedCopy(encryptedBytes, 0, iv, 0, iv.Length);
                    Array.ConstrainedCopy(encryptedBytes, iv.Length, encryptedAssembly, 0, encryptedAssembly.Length);

                    aes.IV = iv;

                    using (var decryptor = aes.CreateDecryptor(aes.Key, aes.IV))
                    using (var ms = new MemoryStream())
                    {
                        using (var cs = new CryptoStream(ms, decryptor, CryptoStreamMode.Write))
                        using (var cms = new MemoryStream(encryptedAssembly))
                            cms.CopyTo(cs);

                        return Encoding.UTF8.GetString(ms.ToArray());
                    }
                }
            }
            catch (Exception ex)
            {
                throw new CryptographicException($"Crypter: Invalid text to decrypt: {encryptedText}", ex);
            }
        }

        /// <summary>
        /// Hashes through HashGenerator, then strips hyphens and lowercases, so an MD5 digest
        /// becomes 32 lowercase hex characters.
        /// </summary>
        public string CryptCredential(string pass) => HashGenerator.Hash(pass).Replace("-", "").ToLower();
    }
}
