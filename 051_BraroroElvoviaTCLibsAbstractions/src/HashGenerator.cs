/*
 * MD5 hashing helpers that turn strings, serialized objects or byte arrays into digests. Every
 * path goes through the replaceable GetHash delegate. The single-value overloads format the digest
 * as uppercase hex pairs joined by hyphens, which is 47 characters for a 16-byte digest.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography;
using System.Text;

namespace Braroro.Elvovia.TC.Libs.Abstractions
{
    public static class HashGenerator
    {
        public static string Hash(string value)
        {
            // Encoding.ASCII turns every non-ASCII character into '?', so strings that differ only
            // in such characters hash alike.
            return BitConverter.ToString(GetHash(new byte[][] { Encoding.ASCII.GetBytes(value) }).FirstOrDefault());
        }

        public static string Hash(object value)
        {
            using (var ms = new System.IO.MemoryStream())
            {
                var formatter = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
                formatter.Serialize(ms, value);
                ms.Position = 0;
                using (var br = new System.IO.BinaryReader(ms, Encoding.ASCII))
                {
                    return BitConverter.ToString(GetHash(new byte[][] { br.ReadBytes(Convert.ToInt32(ms.Length)) }).FirstOrDefault());
                }
            }
        }

        public static IEnumerable<byte[]> Hash(IEnumerable<byte[]> values) => GetHash(values);

        public static Func<IEnumerable<byte[]>, IEnumerable<byte[]>> GetHash { private get; set; } = values =>
        {
            using (var md5 = new MD5CryptoServiceProvider())
            {
                // ToArray forces every hash to be computed before the MD5 instance is disposed; a
                // lazy Select would run after disposal.
                return values.AsEnumerable().Select(x => md5.ComputeHash(x)).ToArray();
            }
        };
    }
}
