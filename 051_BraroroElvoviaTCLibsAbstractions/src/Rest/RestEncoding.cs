namespace Braroro.Elvovia.TC.Libs.Abstractions.Rest
{
    public enum RestEncoding
    {
        Utf8,

        Utf7,

        Utf32,

        Unicode,

        BigEndianUnicode,

        Ascii,

        /// <summary>
        /// Default and None are values chosen outside the named encodings.
        /// </summary>
        Default,

        None
    }
}
