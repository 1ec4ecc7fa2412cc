/*
 * Hashes a password with a random 4-byte salt using SHA-512 and returns salt and hash together as
 * Base64.
 */
using System.Security.Cryptography;
using System.Text;

namespace Braroro.Elvovia.TC.Libs.Messaging.RabbitMq
{
    public static class SecurityHelper
    {
        public static string EncodePassword(string password)
        {
            using (RandomNumberGenerator numberGenerator = RandomNumberGenerator.Create())
            {
                using (SHA512 sha512 = SHA512.Create())
                {
                    byte[] saltHandler = new byte[4];
                    numberGenerator.GetBytes(saltHandler);
                    byte[] saltedPassword = MergeByteArray(saltHandler, Encoding.UTF8.GetBytes(password));
                    byte[] hash = sha512.ComputeHash(saltedPassword);
                    // Output is the 4 salt bytes followed by the 64-byte hash, 68 bytes, giving 92
                    // Base64 characters; since the salt is random, the same password encodes
                    // differently on each call, and the salt can be recovered from the first 4
                    // bytes.
                    return System.Convert.ToBase64String(MergeByteArray(saltHandler, hash));
                }
            }
        }

        private static byte[] MergeByteArray(byte[] array1, byte[] array2)
        {
            byte[] merged = new byte[array1.Length + array2.Length];
            array1.CopyTo(merged, 0);
            array2.CopyTo(merged, array1.Length);
            return merged;
        }
    }
}
