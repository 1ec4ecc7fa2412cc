/*
 * Maps one character code to a decoded code for a named font; fontName defaults to an empty
 * string.
 */
namespace Braroro.Elvovia.TC.Libs.DataModels
{
    public class VmsMessageFontCharDecoder
    {
        public string fontName { get; set; } = string.Empty;

        public int charCode { get; set; }

        public int charCodeDecoded { get; set; }
    }
}
