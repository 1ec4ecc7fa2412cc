/*
 * Extends a detector measurement with period, gap, headway, length and a class identifier, the
 * fields DataLakeMeasurementSelect fills.
 */
namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Measuring
{
    public class DataLakeMeasurementDto : DetectorMeasurementDto
    {
        public int Period { get; set; }
        public double Gap { get; set; }
        public double Headway { get; set; }
        public double Length { get; set; }
        public string ClassUid { get; set; }
    }
}
