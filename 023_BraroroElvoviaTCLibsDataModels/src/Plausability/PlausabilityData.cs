namespace Braroro.Elvovia.TC.Libs.DataModels.Plausability
{
    /// <summary>
    /// Links a detector to an optional reason identifier. ReasonID is null when no reason is set.
    /// </summary>
    public class PlausabilityData
    {
        /// <summary>
        ///  Gets or sets detector's identifier
        /// </summary>
        public int DetectorID { get; set; }

        /// <summary>
        /// Gets or sets reason's identifier
        /// </summary>
        public int? ReasonID { get; set; }
    }
}
