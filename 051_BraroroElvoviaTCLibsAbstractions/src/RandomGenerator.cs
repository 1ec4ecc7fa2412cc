/*
 * Produces random integers from a cryptographic generator, reached through a replaceable delegate.
 */
using System;
using System.Security.Cryptography;
using System.Text;

namespace Braroro.Elvovia.TC.Libs.Abstractions
{
    public static class RandomGenerator
    {
        public static int Int() => GetInt(int.MinValue, int.MaxValue);
        public static int Int(int min, int max) => GetInt(min, max);

        public static  Func<int, int, int> GetInt { private get; set; } = (min, max) =>
        {
            var rng = RandomNumberGenerator.Create();
            var randomNumber = new byte[4];
            rng.GetBytes(randomNumber);
            var asciiValueOfRandomCharacter = BitConverter.ToUInt32(randomNumber, 0);
            // Scales four random bytes to a fraction u in [0, 1) and maps it onto the range. For
            // example, Int(0, 10) with u = 0.5 gives 5; with non-negative bounds, max is never
            // returned.
            return (int)(min + ((long)max - min) * (asciiValueOfRandomCharacter / (uint.MaxValue + 1.0)));
        };
    }
}
