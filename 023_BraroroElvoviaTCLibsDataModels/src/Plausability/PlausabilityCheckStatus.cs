namespace Braroro.Elvovia.TC.Libs.DataModels.Plausability
{
    /// <summary>
    /// Records whether a detector reports only zero measurements.
    /// </summary>
    public class PlausabilityCheckStatus
    {
        /// <summary>
        ///  Gets or sets detector's identifier
        /// </summary>
        public int DetectorID { get; set; }

        /// <summary>
        /// Get or sets if it's a 0 measure detector 
        /// </summary>
        public bool IsZeroMeasure { get; set; }
    }
}
