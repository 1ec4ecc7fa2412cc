
/*
 * Carries a detector ID and a zero-measure flag, both marked to map onto command parameters.
 */
namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Plausability
{
    public class PlausabilityCheckStatusDto
    {
        [MapToParameter]
        public int DetectorID { get; set; }

        [MapToParameter]
        public bool IsZeroMeasure { get; set; }
    }
}
