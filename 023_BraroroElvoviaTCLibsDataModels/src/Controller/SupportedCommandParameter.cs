/*
 * One command parameter with its type name and allowed values; the values list starts empty, not
 * null.
 */
using System.Collections.Generic;

namespace Braroro.Elvovia.TC.Libs.DataModels.Controller
{
    public class SupportedCommandParameter
    {
        public string Parameter { get; set; }

        public List<SupportedValue> SupportedValues { get; set; } = new List<SupportedValue>();

        public string ParameterType { get; set; }
    }
}
