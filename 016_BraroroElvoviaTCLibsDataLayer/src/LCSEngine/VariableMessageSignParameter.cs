/*
 * One named parameter value attached to a VariableMessageSign.
 */
namespace Braroro.Elvovia.TC.Libs.DataLayer.LCSEngine
{
    public class VariableMessageSignParameter
    {
        public string Parameter { get; set; }
        public string Value { get; set; }
    }
}
