/*
 * Serializable property bag pairing two DateTime values with a day-type string, with no logic or
 * validation.
 */
using System;

namespace Braroro.Elvovia.TC.Libs.DataModels.TrafficData
{
    [Serializable]
    public class DayTypeCalendar
    {
        #region Properties
        public DateTime Date { get; set; }
        public DateTime DateCalendar { get; set; }
        public string DayType { get; set; }
        #endregion
    }
}
