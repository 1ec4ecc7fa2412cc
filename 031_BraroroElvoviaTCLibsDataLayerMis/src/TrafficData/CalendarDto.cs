/*
 * Holds one calendar row: an optional date and its day type text.
 */
using System;
namespace Braroro.Elvovia.TC.Libs.DataLayer.Mistic.TrafficData
{
    public class CalendarDto
    {
		public DateTime? Date { get; set; }
		public string DayType { get; set; }
	}
}
