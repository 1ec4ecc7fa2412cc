/*
 * Font record; fontName starts as an empty string rather than null.
 */
namespace Braroro.Elvovia.TC.Libs.DataModels
{
    public class VmsMessageFont
    {
        public string fontName { get; set; } = string.Empty;

        public int fontId { get; set; }

        public int fontTypeId { get; set; }
    }
}
