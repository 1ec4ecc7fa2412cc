/*
 * Serializable grouping of a day-type code and description with its DayTypeCalendar entries.
 */
using System;
using System.Collections.Generic;

namespace Braroro.Elvovia.TC.Libs.DataModels.TrafficData
{
    [Serializable]
    public class SDayType
    {
        #region Properties
        public string                   DayType             { get; set; }
        public string                   DayTypeDescription  { get; set; }
        /// <summary>
        /// This property has no initializer, so it starts null until a list is assigned.
        /// </summary>
        public List<DayTypeCalendar>    DayTypeCalendars    { get; set; }
        #endregion
    }
}
