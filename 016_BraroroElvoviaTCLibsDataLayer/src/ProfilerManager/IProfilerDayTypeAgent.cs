/*
 * Declares a day type lookup keyed by date, between optional start and end dates.
 */
using Braroro.Elvovia.TC.Libs.DataModels.ProfilerManager;
using System;
using System.Collections.Generic;

namespace Braroro.Elvovia.TC.Libs.DataLayer.ProfilerManager
{
    public interface IProfilerDayTypeAgent
    {
        Dictionary<DateTime, DayType> SelectDayType(DateTime? startDate, DateTime? endDate);
    }
}
