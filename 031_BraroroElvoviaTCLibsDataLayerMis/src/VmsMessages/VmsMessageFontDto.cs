/*
 * Holds one font row, including its type id, as returned by the font select.
 */
namespace Braroro.Elvovia.TC.Libs.DataLayer.Mistic.VmsMessages
{
    public class VmsMessageFontDto
    {
        public int fontId { get; set; }
        public string fontName { get; set; } = string.Empty;
        public int fontTypeId { get; set; }
    }
}
