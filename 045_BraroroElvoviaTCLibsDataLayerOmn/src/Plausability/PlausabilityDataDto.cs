
/*
 * Carries a detector ID and an optional reason ID, both marked to map onto command parameters.
 */
namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Plausability
{
    public class PlausabilityDataDto
    {
        [MapToParameter]
        public int DetectorID { get; set; }

        [MapToParameter]
        public int? ReasonID { get; set; }
    }
}
