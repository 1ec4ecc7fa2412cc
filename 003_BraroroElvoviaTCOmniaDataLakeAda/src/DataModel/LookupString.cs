/*
 * Simple key/value string pair. DataModelExtensions builds these for sample classes such as
 * VOLUME, SPEED and ACCURACY.
 */
namespace Braroro.Elvovia.TC.Omnia.DataLakeAdapter.DataModel
{
    public class LookupString
    {
        public LookupString()
        {
        }

        public LookupString(string key, string value)
        {
            Key = key;
            Value = value;
        }

        public string Key { get; set; }

        public string Value { get; set; }
    }
}
