namespace Braroro.Elvovia.TC.Libs.Abstractions.Rest
{
    public enum RestContentType
    {
        /// <summary>
        /// No content-type header is set.
        /// </summary>
        NotDefined,

        Xml,

        Json,

        Form,

        Html,

        OctectStream
    }
}
