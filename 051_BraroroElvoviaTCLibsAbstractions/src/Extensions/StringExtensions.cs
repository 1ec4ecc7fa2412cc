namespace Braroro.Elvovia.TC.Libs.Abstractions.Extensions
{
    public static class StringExtensions
    {
        /// <summary> Joins two key parts, e.g. a culture and a resource key, into one lookup key. </summary>
        public static string CreateKey(this string source, string key) => $"{source}.{key}";
    }
}
