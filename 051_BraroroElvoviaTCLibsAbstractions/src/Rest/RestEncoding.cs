namespace Braroro.Elvovia.TC.Libs.Abstractions.Rest
{
    public enum RestEncoding
    {
        UTF8,

        UTF7,

        UTF32,

        Unicode,

        BigEndianUnicode,

        ASCII,

        /// <summary>
        /// Default and Empty are values chosen outside the named encodings.
        /// </summary>
        Default,

        Empty
    }
}
