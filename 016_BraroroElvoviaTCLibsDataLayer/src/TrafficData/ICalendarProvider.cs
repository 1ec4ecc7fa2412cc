/*
 * Declares the same parameterless read as ICalendarAgent, returning calendar entries as a sequence
 * of Calendar models.
 */
using Braroro.Elvovia.TC.Libs.DataModels.TrafficData;
using System.Collections.Generic;

namespace Braroro.Elvovia.TC.Libs.DataLayer.TrafficData
{
    public interface ICalendarProvider
    {
        IEnumerable<Calendar> Select();
    }
}
