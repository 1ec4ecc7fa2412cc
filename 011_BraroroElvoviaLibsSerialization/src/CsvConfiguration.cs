/*
 * Default CSV settings: invariant culture, UTF-8, a header record and a semicolon delimiter.
 */
using System.Globalization;
using System.Text;

namespace Braroro.Elvovia.Libs.Serialization
{
    public class CsvConfiguration
    {
        public CultureInfo CultureInfo { get; set; } = CultureInfo.InvariantCulture;
        public Encoding Encoding { get; set; } = Encoding.UTF8;
        public bool HasHeaderRecord { get; set; } = true;
        public string Delimiter { get; set; } = ";";
    }
}
