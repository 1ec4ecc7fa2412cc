using System.Collections.Generic;

namespace Braroro.Elvovia.TC.Omnia.DataLakeAdapter.DataModel
{
    /// <summary>
    /// The values measured for one vehicle class ("All" when the measurement is not classified).
    /// </summary>
    public class ClassData
    {
        public ClassData(string name, List<LookupString> values)
        {
            Name = name;
            Values = values;
        }

        public string Name { get; set; }

        public List<LookupString> Values { get; set; }
    }
}
