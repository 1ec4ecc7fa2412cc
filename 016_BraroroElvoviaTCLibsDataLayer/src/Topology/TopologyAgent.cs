/*
 * Gathers network topology by joining what every registered provider of each matching interface
 * returns, in the order the manager lists them. This covers arcs with their geometries, nodes,
 * logical nodes, paths, and paths with arcs.
 */
using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataModels.Topology;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Topology
{

	/// <inheritdoc cref="ITopologyAgent"/>
	public class TopologyAgent : ITopologyAgent
	{
		/// <summary>
		/// Every method asks this manager for providers again.
		/// </summary>
		private readonly IDataProviderManager providerManager;

		/// <summary>
		/// Kostruktur.
		/// </summary>
		public TopologyAgent(IDataProviderManager providerManager)
		{
			this.providerManager = providerManager ?? throw new ArgumentNullException(nameof(providerManager));
		}

		/// <inheritdoc />
		public (List<Arc>, List<ArcGeometry>) SelectArcs()
		{
			// This is a deferred query, so each ToList below enumerates it again and every
			// provider's SelectArcs runs twice per call.
			var result = providerManager
				.GetProviders<INetworkProvider>()
				.Select(p => p.SelectArcs());

			// Arcs and geometries are flattened separately; two providers returning 3 and 4 arcs
			// give a list of 7 arcs.
			return (
				result.SelectMany(a => a.Item1).ToList(),
				result.SelectMany(a => a.Item2).ToList());
		}

		/// <inheritdoc />
		public List<Node> SelectNodes()
			=> providerManager
				.GetProviders<INetworkProvider>()
				.SelectMany(p => p.SelectNodes())
				.ToList();

		/// <inheritdoc />
		public List<LogicalNode> SelectLogicalNodes()
			=> providerManager
				.GetProviders<ILogicalNodeProvider>()
				.SelectMany(p => p.Select())
				.ToList();

		/// <inheritdoc />
		public List<Path> SelectPaths()
			=> providerManager
				.GetProviders<IPathProvider>()
				.SelectMany(p => p.Select())
				.ToList();

		/// <inheritdoc />
		public List<PathWithArcs> SelectPathWithArcs()
			=> providerManager
				.GetProviders<IPathWithArcsProvider>()
				.SelectMany(p => p.Select())
				.ToList();
	}
}
