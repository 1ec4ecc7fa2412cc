/*
 * Kinds of body content: string, byte or form data.
 */
namespace Braroro.Elvovia.TC.Libs.Abstractions.Rest
{
    public enum RestContentTypes
    {
        String,

        Byte,

        FormData
    }
}
