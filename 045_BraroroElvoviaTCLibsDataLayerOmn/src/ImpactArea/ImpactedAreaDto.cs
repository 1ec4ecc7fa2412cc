/*
 * Carries one area id read from an impact-area query row.
 */
namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.ImpactArea {
    public class ImpactedAreaDto {
        public int AreaId { get; set; }
    }
}
