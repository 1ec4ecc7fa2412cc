/*
 * Plain record of one day-type row, with its code and description plus optional numeric and flag
 * columns.
 */
namespace Braroro.Elvovia.TC.Libs.DataLayer.Mistic.TrafficData
{
    public class DayTypeDto
    {
        public int Id { get; set; }
        public string DayType { get; set; }
        public string DayTypeDescription { get; set; }
        public int? TransId { get; set; }
        public bool? bUsedByOperator { get; set; }
        public int? Dow { get; set; }
    }
}
