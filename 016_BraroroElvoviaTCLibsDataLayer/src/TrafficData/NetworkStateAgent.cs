/*
 * Returns network states for stepCodeLive from the single registered INetworkStateProvider and
 * passes its sequence through unchanged. With no provider the result is null, and with more than
 * one SingleOrDefault throws InvalidOperationException.
 */
using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataModels.TrafficData;
using System;
using System.Linq;

namespace Braroro.Elvovia.TC.Libs.DataLayer.TrafficData
{

	/// <inheritdoc cref="INetworkStateAgent"/>
	public class NetworkStateAgent : INetworkStateAgent
	{
		private readonly IDataProviderManager providerManager;

		/// <summary>
		/// Kostruktur.
		/// </summary>
		public NetworkStateAgent(IDataProviderManager providerManager)
		{
			// A null manager is rejected at construction.
			this.providerManager = providerManager ?? throw new ArgumentNullException(nameof(providerManager));
		}

		/// <inheritdoc />
		public System.Collections.Generic.IEnumerable<NetworkState> Select(int stepCodeLive)
			=> providerManager
				.GetProviders<INetworkStateProvider>()
				.Select(p => p.Select(stepCodeLive))
				.SingleOrDefault();
	}
}
