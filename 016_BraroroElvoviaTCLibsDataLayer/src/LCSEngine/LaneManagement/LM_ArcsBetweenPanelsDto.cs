namespace Braroro.Elvovia.TC.Libs.DataLayer.LCSEngine.LaneManagement
{
    /// <summary>
    /// Represents an arc between panels
    /// </summary>
    public class LM_ArcsBetweenPanelsDto
    {
        /// <summary>
        /// Only the arc id is carried.
        /// </summary>
        public int id_arc { get; set; }
    }
}
