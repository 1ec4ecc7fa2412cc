/*
 * Extends IQuery<DayTypeDto> with optional StartDate and EndDate bounds.
 */
using Braroro.Elvovia.TC.Libs.DataAccess;
using System;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Mistic.ProfilerManager
{
    public interface IDateRangeDayTypeSelect : IQuery<DayTypeDto>
    {
        DateTime? StartDate { get; set; }
        DateTime? EndDate { get; set; }
    }
}
