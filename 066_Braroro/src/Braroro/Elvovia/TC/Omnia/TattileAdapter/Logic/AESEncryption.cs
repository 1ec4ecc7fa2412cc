using Braroro.Elvovia.Libs.Encryption;
using System;
using System.Linq;
using System.Security.Cryptography;
using System.Text;

namespace Braroro.Elvovia.TC.Omnia.TattileAdapter.Logic
{
    /// <summary>
    /// AES-256 in CBC mode with PKCS7 padding. With a salt, key and IV are derived from the password
    /// and the salt (PBKDF2, SHA-256); without one, the key is the SHA-256 of the password and a random
    /// IV leads the encrypted bytes. Strings travel as Base64; the passphrase forms use the passphrase
    /// as its own salt.
    /// </summary>
    internal class AESEncryption : IAESEncryption
    {
        public string Encrypt(string what, string passphrase) => EncryptStringWithSalt(what, passphrase, passphrase);

        public byte[] Encrypt(byte[] what, string passphrase) => AESEncrypt(what, Encoding.UTF8.GetBytes(passphrase), passphrase);

        public string Decrypt(string what, string passphrase) => DecryptStringWithSalt(what, passphrase, passphrase);

        public byte[] Decrypt(byte[] what, string passphrase) => AESDecrypt(what, Encoding.UTF8.GetBytes(passphrase), passphrase);

        public string EncryptStringWithSalt(string what, string passwordBytes, string salt) =>
            Convert.ToBase64String(AESEncrypt(Encoding.UTF8.GetBytes(what), Encoding.UTF8.GetBytes(passwordBytes), salt));

        public string DecryptStringWithSalt(string what, string passwordBytes, string salt) =>
            Encoding.UTF8.GetString(AESDecrypt(Convert.FromBase64String(what), Encoding.UTF8.GetBytes(passwordBytes), salt));

        public byte[] AESEncrypt(byte[] bytesToBeEncrypted, byte[] passwordBytes, string salt)
        {
            using var aes = Create(passwordBytes, salt, out var iv);
            return aes.EncryptCbc(bytesToBeEncrypted, iv);
        }

        public byte[] AESDecrypt(byte[] bytesToBeDecrypted, byte[] passwordBytes, string salt)
        {
            using var aes = Create(passwordBytes, salt, out var iv);
            return aes.DecryptCbc(bytesToBeDecrypted, iv);
        }

        public byte[] EncryptWithNoSalt(byte[] what, byte[] passwordBytes)
        {
            using var aes = Aes.Create();
            aes.Key = SHA256.HashData(passwordBytes);
            var iv = RandomNumberGenerator.GetBytes(16);
            return iv.Concat(aes.EncryptCbc(what, iv)).ToArray();
        }

        public byte[] DecryptWithNoSalt(byte[] what, byte[] passwordBytes)
        {
            using var aes = Aes.Create();
            aes.Key = SHA256.HashData(passwordBytes);
            return aes.DecryptCbc(what.AsSpan(16), what.AsSpan(0, 16));
        }

        private static Aes Create(byte[] passwordBytes, string salt, out byte[] iv)
        {
            var derived = Rfc2898DeriveBytes.Pbkdf2(passwordBytes, Encoding.UTF8.GetBytes(salt), 10000, HashAlgorithmName.SHA256, 48);
            var aes = Aes.Create();
            aes.Key = derived[..32];
            iv = derived[32..];
            return aes;
        }
    }
}
