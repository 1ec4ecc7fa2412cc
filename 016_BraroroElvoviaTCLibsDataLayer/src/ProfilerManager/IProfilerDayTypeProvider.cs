/*
 * Declares one read returning a dictionary from DateTime to DayType, with both range bounds
 * nullable.
 */
using System;
using System.Collections.Generic;
using Braroro.Elvovia.TC.Libs.DataModels.ProfilerManager;

namespace Braroro.Elvovia.TC.Libs.DataLayer.ProfilerManager
{
    public interface IProfilerDayTypeProvider
    {
        Dictionary<DateTime, DayType> SelectDayType(DateTime? startDate, DateTime? endDate);
    }
}
