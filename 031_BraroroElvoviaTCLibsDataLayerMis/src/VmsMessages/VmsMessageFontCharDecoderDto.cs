/*
 * Holds one font character code pair, as read by the font character decoder select.
 */
namespace Braroro.Elvovia.TC.Libs.DataLayer.Mistic.VmsMessages
{
    public class VmsMessageFontCharDecoderDto
    {
        public string fontName { get; set; } = string.Empty;
        public int charCode { get; set; }
        public int charCodeDecoded { get; set; }
    }
}
