/*
 * Status record for one asset: UTC update time, type, GUID, status parameters and alarms, filled
 * by the DataModelExtensions helpers.
 */
using System.Collections.Generic;

namespace Braroro.Elvovia.TC.Omnia.DataLakeAdapter.DataModel
{
    public class StatusData:IData
    {
        public string LastUpdateTimeUTC { get; set; }
        public string Type { get; set; }
        public string GUID { get; set; }
        public List<ParameterData> StatusParameters { get; set; }
        public List<AlarmData> Alarms { get; set; }
    }
}
