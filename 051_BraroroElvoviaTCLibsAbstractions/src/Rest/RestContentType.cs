/*
 * Content types for requests; ApplicationJson and ApplicationXml are aliases that share the values
 * of Json and Xml.
 */
namespace Braroro.Elvovia.TC.Libs.Abstractions.Rest
{
    public enum RestContentType
    {
        None,

        Xml,

        Json,

        FormUrlEncoded,

        Text,

        Binary,

        TextPlain,

        ApplicationJson = Json,

        ApplicationXml = Xml
    }
}
