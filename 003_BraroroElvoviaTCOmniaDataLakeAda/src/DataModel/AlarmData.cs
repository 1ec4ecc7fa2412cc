using System.Collections.Generic;

namespace Braroro.Elvovia.TC.Omnia.DataLakeAdapter.DataModel
{
    /// <summary>
    /// A current alarm of the asset a StatusData record describes.
    /// </summary>
    public class AlarmData
    {
        public string GUID { get; set; }
        public string Type { get; set; }
        public string Code { get; set; }
        public string StartTime { get; set; }
        public string Description { get; set; }
        public List<ParameterData> AlarmParameters { get; set; }
    }
}
