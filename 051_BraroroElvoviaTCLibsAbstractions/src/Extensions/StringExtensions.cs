namespace Braroro.Elvovia.TC.Libs.Abstractions.Extensions
{
    public static class StringExtensions
    {
        /// <summary> Joins two key parts, e.g. a culture and a resource key, into one lookup key. </summary>
        public static string CreateKey(this string source, string key) => $"{source}.{key}";

        /// <summary> The replacement when the string is null or empty, otherwise the string. </summary>
        public static string ReplaceNullOrEmpty(this string source, string replacement) => string.IsNullOrEmpty(source) ? replacement : source;
    }
}
