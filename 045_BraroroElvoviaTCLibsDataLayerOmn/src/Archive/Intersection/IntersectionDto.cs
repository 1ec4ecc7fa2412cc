/*
 * Intersection device fields. ProgressId is a non-nullable int, so it reads 0 when unset.
 */
namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Archive.Intersection
{
    public class IntersectionDto : DeviceDtoBase
    {
        [MapToParameter]
        public int? ControllerId { get; set; }

        [MapToParameter]
        public int? MaintenanceAreaId { get; set; }

        [MapToParameter]
        public int ProgressId { get; set; }

    }
}
