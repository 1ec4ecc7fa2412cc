/*
 * Builds a lookup from calendar date to DayType. It pushes the requested range into the injected
 * date-range query, executes it, and shifts each returned DateCalendar to local time. It then maps
 * the rows to DayType and keys them by local date. The range is stored on the shared query object,
 * so concurrent calls through the same instance can overwrite each other's bounds.
 */
using Braroro.Elvovia.TC.Libs.DataLayer.ProfilerManager;
using Braroro.Elvovia.TC.Libs.DataModels.ProfilerManager;
using Braroro.Elvovia.TC.Libs.Abstractions.Mapping;
using System;
using System.Collections.Generic;
using System.Linq;
using AM = AutoMapper;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Mistic.ProfilerManager
{
    public class DayTypeProvider : IProfilerDayTypeProvider
    {
        private readonly IDateRangeDayTypeSelect dateRangeDayTypeSelect;
        private readonly IMapperResolver mapper;

        public DayTypeProvider(IDateRangeDayTypeSelect dateRangeDayTypeSelect, IMapperResolver mapper)
        {
            this.dateRangeDayTypeSelect = dateRangeDayTypeSelect;
            this.mapper = mapper ?? throw new ArgumentNullException(nameof(mapper));
        }
        public Dictionary<DateTime, DayType> SelectDayType(DateTime? startDate, DateTime? endDate)
        {
            // Both bounds must be assigned before Execute, because the query reads them only while
            // building its parameters.
            dateRangeDayTypeSelect.StartDate = startDate;
            dateRangeDayTypeSelect.EndDate = endDate;
            var query = dateRangeDayTypeSelect.Execute();
            // needs to return it by day in local time, because the query gives us the datetime in UTC and this breaks everything
            foreach (var item in query)
            {
                item.DateCalendar = item.DateCalendar.ToLocalTime();
            }

            // ToDictionary throws ArgumentException if two rows land on the same local date. For
            // example, in a UTC+2 zone, 23:00 UTC on one day and 01:00 UTC on the next both fall
            // on the following local day.
            return mapper.Map<List<DayType>>(query).ToDictionary(d => d.DateCalendar.Date);
            
        }
    }
}
