/*
 * Fetches forecast rows for a given live step code and maps each ForecastDto to a Forecast model.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Braroro.Elvovia.TC.Libs.Abstractions.Mapping;
using Braroro.Elvovia.TC.Libs.DataLayer.TrafficData;
using Braroro.Elvovia.TC.Libs.DataModels.TrafficData;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Mistic.TrafficData
{
	public class ForecastProvider : IForecastProvider
	{
		private readonly IForecastSelect forecastQuery;

		private readonly IMapperResolver mapper;

		public ForecastProvider(IForecastSelect forecastQuery, IMapperResolver mapper)
		{
			this.forecastQuery = forecastQuery ?? throw new ArgumentNullException(nameof(forecastQuery));
			this.mapper = mapper ?? throw new ArgumentNullException(nameof(mapper));
		}

		public IEnumerable<Forecast> Select(int stepCodeLive)
		{
			// The callback gets the query instance and casts it back to IForecastSelect to set
			// StepCodeLive, which GetExecuteQuery reads to build the procedure parameter.
			var dbResult = this.forecastQuery.Execute(q =>
			{
				((IForecastSelect)q).StepCodeLive = stepCodeLive;
			});

			// A null query result gives null, and the mapping waits until the caller enumerates.
			return dbResult?.Select(dto => this.mapper.Map<Forecast>(dto));
		}
	}
}
