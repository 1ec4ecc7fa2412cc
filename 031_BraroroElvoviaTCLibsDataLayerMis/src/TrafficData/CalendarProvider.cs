/*
 * Loads calendar rows through the injected calendar query and turns each CalendarDto into a
 * Calendar model through the mapper resolver.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Braroro.Elvovia.TC.Libs.Abstractions.Mapping;
using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataLayer.TrafficData;
using Braroro.Elvovia.TC.Libs.DataModels.TrafficData;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Mistic.TrafficData
{
	public class CalendarProvider : ICalendarProvider
	{
		private readonly ICalendarSelect calendarQuery;

        private readonly IMapperResolver mapper;

        public CalendarProvider(ICalendarSelect calendarQuery, IMapperResolver mapper)
		{
			this.calendarQuery = calendarQuery ?? throw new ArgumentNullException(nameof(calendarQuery));
			this.mapper = mapper ?? throw new ArgumentNullException(nameof(mapper));
		}

		public IEnumerable<Calendar> Select()
		{
			IEnumerable<CalendarDto> dbResult = this.calendarQuery.Execute();
			// If the query returns null, this returns null rather than an empty sequence. The
			// mapping is lazy and runs only when the caller enumerates.
			return dbResult?.Select(dto => this.mapper.Map<Calendar>(dto));
        }
	}
}
