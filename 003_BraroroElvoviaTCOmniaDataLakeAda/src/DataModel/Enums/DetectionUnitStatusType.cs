namespace Braroro.Elvovia.TC.Omnia.DataLakeAdapter.DataModel.Enums
{
    /// <summary>
    /// Detection Unit Status
    /// </summary>
    public enum DetectionUnitStatusType
    {
        /// <summary>
        /// Zero means no information, so an unset value reads as NO_INFO.
        /// </summary>
        NO_INFO = 0, UP = 1, DOWN = 2
    }
}
