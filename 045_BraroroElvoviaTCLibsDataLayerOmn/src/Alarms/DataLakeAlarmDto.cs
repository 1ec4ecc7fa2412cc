using Braroro.Elvovia.TC.Libs.DataModels;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Alarms
{
    /// <summary>
    /// <para>
    /// Extension of <see cref="AlarmDto"/>
    /// </para>
    /// Includes <see cref="AssetGUID"/> field which stores the GUID of the observed asset
    /// </summary>
    public class DataLakeAlarmDto : AlarmDto
    {
        /// <summary>
        /// The GUID of the observed asset, filled by the data-lake selects.
        /// </summary>
        public string AssetGUID { get; set; }
    }
}
