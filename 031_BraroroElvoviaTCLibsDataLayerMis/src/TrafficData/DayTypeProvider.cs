/*
 * Builds the day types, each with its calendar entries, from two stored-procedure queries. The
 * day-type query runs once. Each returned row is then mapped to SDayType, and inside the mapping
 * callback the calendar query runs with that row's DayType as its filter. The callback maps those
 * rows into DayTypeCalendars, so one day type costs one extra calendar query.
 */
#region Using

using System;
using System.Collections.Generic;
using System.Linq;

using Braroro.Elvovia.TC.Libs.Abstractions.Mapping;
using Braroro.Elvovia.TC.Libs.DataLayer.TrafficData;

#endregion

namespace Braroro.Elvovia.TC.Libs.DataLayer.Mistic.TrafficData
{
    using Libs.DataModels.TrafficData;

    public class DayTypeProvider : IDayTypeProvider
    {
        #region Constants and Fields

        private readonly IDayTypeCalendarsSelect dayTypeCalendarQuery;

        private readonly IDayTypesSelect dayTypeQuery;

        private readonly IMapperResolver mapper;

        #endregion

        #region Constructors and Destructor

        public DayTypeProvider(IDayTypesSelect dayTypeQuery, IDayTypeCalendarsSelect dayTypeCalendarQuery,
                IMapperResolver mapper)
        {
            this.dayTypeQuery = dayTypeQuery ?? throw new ArgumentNullException(nameof(dayTypeQuery));
            this.dayTypeCalendarQuery = dayTypeCalendarQuery ?? throw new ArgumentNullException(nameof(dayTypeCalendarQuery));
            this.mapper = mapper ?? throw new ArgumentNullException(nameof(mapper));
        }

        #endregion

        #region IDayTypeProvider Members

        public IEnumerable<SDayType> Select()
        {
            var reader = dayTypeQuery.Execute();

            // LINQ Select is deferred, so the mapping and the calendar queries run only as the
            // result is enumerated, and run again on every enumeration.
            return reader.Select(dto => mapper.Map(dto, (DayTypeDto src, SDayType dest) =>
            {
                // Reads dest.DayType, so it relies on the mapper having filled DayType before this
                // callback runs. The cast is needed to reach the DayType filter on the shared
                // calendar query.
                dest.DayTypeCalendars = mapper.Map<List<DayTypeCalendar>>(dayTypeCalendarQuery.Execute(q => { ((IDayTypeCalendarsSelect)q).DayType = dest.DayType; }));
            }));
        }

        #endregion
    }
}
