/*
 * String-only key/value pair, without Parameter's constructors, null check or equality.
 */
namespace Braroro.Elvovia.TC.Libs.DataModels
{
    public class SimpleParameter
    {
        public string Key { get; set; }

        public string Value { get; set; }
    }
}
