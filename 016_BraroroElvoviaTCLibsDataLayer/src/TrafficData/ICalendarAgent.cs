/*
 * Declares one parameterless read that returns calendar entries as a sequence of Calendar models.
 */
using Braroro.Elvovia.TC.Libs.DataModels.TrafficData;
using System.Collections.Generic;

namespace Braroro.Elvovia.TC.Libs.DataLayer.TrafficData
{
    public interface ICalendarAgent
    {
        IEnumerable<Calendar> Select();
    }
}
