/*
 * Serializable record of one measurement row, keyed by date, step code and arc ID.
 */
using System;

namespace Braroro.Elvovia.TC.Libs.DataModels.TrafficData
{
    [Serializable]
    public class MeasureHis
    {
        #region Properties
        public DateTime   Date        { get; set; }
        public int        StepCode    { get; set; }
        /// <summary>
        /// Unlike StepCode, the index and every numeric reading below are nullable, so a row can
        /// leave any of them unset. A missing value stays null rather than defaulting to zero.
        /// </summary>
        public int?       StepIndex   { get; set; }
        public long       ArcID       { get; set; }
        public string     ExternalID  { get; set; }
        public double?    Length      { get; set; }
        public int?       SpeedMax    { get; set; }
        public double?    Flow        { get; set; }
        public double?    T_time      { get; set; }
        public double?    Speed       { get; set; }
        public double?    Dens        { get; set; }
        public double?    FlowOnCap   { get; set; }
        public string     OpenLR      { get; set; }
        #endregion
    }
}
