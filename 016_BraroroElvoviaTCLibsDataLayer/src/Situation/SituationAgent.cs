/*
 * Loads situation records for the given guids from the registered ISituationProvider without
 * merging results. With no provider the result is null, and with two or more SingleOrDefault
 * throws InvalidOperationException.
 */
using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataModels;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Situation
{

	/// <inheritdoc cref="ISituationAgent"/>
	public class SituationAgent : ISituationAgent
	{
		/// <summary>
		/// Select asks this manager for providers on each call.
		/// </summary>
		private readonly IDataProviderManager providerManager;

		/// <summary>
		/// Kostruktur.
		/// </summary>
		public SituationAgent(IDataProviderManager providerManager)
		{
			// A null manager fails here at construction.
			this.providerManager = providerManager ?? throw new ArgumentNullException(nameof(providerManager));
		}

		/// <inheritdoc />
		public IEnumerable<SituationRecord> Select(string[] guids)
			=> providerManager
				.GetProviders<ISituationProvider>()
				.Select(p => p.Select(guids))
				.SingleOrDefault();
	}
}
