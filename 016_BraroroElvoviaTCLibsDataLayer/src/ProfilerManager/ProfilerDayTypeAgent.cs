/*
 * Fetches day types for an optional start and end date by handing the call to the first provider
 * the manager lists, and returns that provider's date-to-day-type dictionary unchanged. If no
 * provider is registered, First throws InvalidOperationException.
 */
using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataModels.ProfilerManager;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Braroro.Elvovia.TC.Libs.DataLayer.ProfilerManager
{

	/// <inheritdoc cref="IProfilerDayTypeAgent"/>
	/// <seealso cref="IProfilerDayTypeAgent"/>
	public class ProfilerDayTypeAgent : IProfilerDayTypeAgent
	{
		/// <summary>
		/// Each call asks this manager for providers again; nothing is cached here.
		/// </summary>
		private readonly IDataProviderManager providerManager;

		/// <summary>
		/// Konstruktor.
		/// </summary>
		public ProfilerDayTypeAgent(IDataProviderManager providerManager)
		{
			// A null manager fails at construction rather than on the first query.
			this.providerManager = providerManager ?? throw new ArgumentNullException(nameof(providerManager));
		}

		/// <inheritdoc />
		public Dictionary<DateTime, DayType> SelectDayType(DateTime? startDate, DateTime? endDate)
			=> providerManager
				.GetProviders<IProfilerDayTypeProvider>()
				.First()
				.SelectDayType(startDate, endDate);
	}
}
