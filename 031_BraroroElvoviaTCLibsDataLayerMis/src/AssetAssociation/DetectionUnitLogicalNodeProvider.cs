/*
 * Exposes logical node associations by running the injected select query and passing its
 * DetectionUnitLogicalNodeDto rows through the mapper resolver. The resulting
 * DetectionUnitLogicalNode models rely on the maps that AssetAssociationMappings registers.
 */
using Braroro.Elvovia.TC.Libs.Abstractions.Mapping;
using Braroro.Elvovia.TC.Libs.DataLayer.AssetAssociation;
using Braroro.Elvovia.TC.Libs.DataModels.AssetAssociation;
using System;
using System.Collections.Generic;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Mistic.AssetAssociation
{
	public class DetectionUnitLogicalNodeProvider : IDetectionUnitLogicalNodeProvider
	{
		private readonly IDetectionUnitLogicalNodeSelect select;
		private readonly IMapperResolver mapper;

		public DetectionUnitLogicalNodeProvider(IDetectionUnitLogicalNodeSelect select, IMapperResolver mapper)
		{
			this.select = select ?? throw new ArgumentNullException(nameof(select));
			this.mapper = mapper ?? throw new ArgumentNullException(nameof(mapper));
		}

		public IEnumerable<DetectionUnitLogicalNode> Select()
		{
			// The query runs again on every call, and nothing is cached between calls.
			return mapper.Map<IEnumerable<DetectionUnitLogicalNode>>(select.Execute());
		}
	}
}
