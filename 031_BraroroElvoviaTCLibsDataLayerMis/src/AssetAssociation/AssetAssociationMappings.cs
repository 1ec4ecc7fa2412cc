/*
 * Registers AutoMapper maps that turn query result rows into logical node associations. A
 * DataRow's GUID_sensor and LogicalNodesXml columns first fill a DetectionUnitLogicalNodeDto. That
 * DTO then becomes a DetectionUnitLogicalNode, whose LogicalNodes list is parsed from the XML by
 * the injected serializer.
 */
using AutoMapper;
using Braroro.Elvovia.Libs.Serialization;
using Braroro.Elvovia.TC.Libs.Abstractions.Mapping;

using Braroro.Elvovia.TC.Libs.DataModels.AssetAssociation;
using Braroro.Elvovia.TC.Libs.Mapping.AutoMapper;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Mistic.AssetAssociation
{
	public class AssetAssociationMappings : MapperConfigBase
	{
		private readonly IXmlSerializer xmlSerializer;

		public AssetAssociationMappings(IXmlSerializer xmlSerializer)
		{
			this.xmlSerializer = xmlSerializer ?? throw new ArgumentNullException(nameof(xmlSerializer));
		}

		protected override void OnRegisterMappings()
		{
			CreateMap<DataRow, DetectionUnitLogicalNodeDto>()
				.ForMember(m => m.GUID, o => o.MapFrom(s=>s["GUID_sensor"]))
				.ForMember(m => m.LogicalNodesXml, o => o.MapFrom(s=>s["LogicalNodesXml"]));

			CreateMap<DetectionUnitLogicalNodeDto, DetectionUnitLogicalNode>()
				.ForMember(m => m.DetectionUnitUid, o => o.MapFrom(s => s.GUID))
				.ForMember(m => m.LogicalNodes, o => o.MapFrom(s => ConvertXmlToList(s.LogicalNodesXml)));
		}

		/// <summary>
		/// Deserializes the XML text into LogicalNodesDto and widens each byte Id_logicalnode to
		/// int, so two LogicalNode elements with ids 3 and 7 give the list [3, 7].
		/// </summary>
		private List<int> ConvertXmlToList(string xml) =>
			xmlSerializer.Deserialize<LogicalNodesDto>(xml)
			.LogicalNode
			.Select(a=> (int)a.Id_logicalnode)
			.ToList();
	}
}
