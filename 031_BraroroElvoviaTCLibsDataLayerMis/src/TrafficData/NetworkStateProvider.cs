/*
 * Fetches network-state rows for a given step code and maps each NetworkStateDto to a NetworkState
 * model through the mapper resolver.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Braroro.Elvovia.TC.Libs.Abstractions.Mapping;
using Braroro.Elvovia.TC.Libs.DataLayer.TrafficData;
using Braroro.Elvovia.TC.Libs.DataModels.TrafficData;
namespace Braroro.Elvovia.TC.Libs.DataLayer.Mistic.TrafficData
{
	public class NetworkStateProvider : INetworkStateProvider
	{
		private readonly INetworkStateSelect networkStateQuery;

		private readonly IMapperResolver mapper;

		public NetworkStateProvider(INetworkStateSelect networkStateQuery, IMapperResolver mapper)
		{
			this.networkStateQuery = networkStateQuery ?? throw new ArgumentNullException(nameof(networkStateQuery));
			this.mapper = mapper ?? throw new ArgumentNullException(nameof(mapper));
		}

		public IEnumerable<NetworkState> Select(int stepCodeLive)
		{
			// The provider's stepCodeLive argument is stored in the query's StepCode property,
			// which NetworkStateSelect sends as @StepCode.
			var dbResult = this.networkStateQuery.Execute(q =>
			{
				((INetworkStateSelect)q).StepCode = stepCodeLive;
			});

			// A null query result gives null rather than an empty sequence, and mapping is
			// deferred until enumeration.
			return dbResult?.Select(dto => this.mapper.Map<NetworkState>(dto));
		}
	}
}
