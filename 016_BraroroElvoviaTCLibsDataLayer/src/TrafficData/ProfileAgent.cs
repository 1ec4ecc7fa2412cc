/*
 * Returns profiles for profileDayOffset from the one registered IProfileProvider without merging
 * results. With no provider the result is null, and with several SingleOrDefault throws
 * InvalidOperationException.
 */
using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataModels.TrafficData;
using System;
using System.Linq;

namespace Braroro.Elvovia.TC.Libs.DataLayer.TrafficData
{

	/// <inheritdoc cref="IProfileAgent"/>
	public class ProfileAgent : IProfileAgent
	{
		private readonly IDataProviderManager providerManager;

		/// <summary>
		/// Kostruktur.
		/// </summary>
		public ProfileAgent(IDataProviderManager providerManager)
		{
			// A null manager fails here rather than at the first Select.
			this.providerManager = providerManager ?? throw new ArgumentNullException(nameof(providerManager));
		}

		/// <inheritdoc />
		public System.Collections.Generic.IEnumerable<Profile> Select(int profileDayOffset)
			=> providerManager
				.GetProviders<IProfileProvider>()
				.Select(p => p.Select(profileDayOffset))
				.SingleOrDefault();
	}
}
