/*
 * Reads from the Mistic database one row per sensor GUID, with that sensor's logical node ids
 * packed into an XML column.
 */
using Braroro.Elvovia.TC.Libs.Abstractions.Mapping;
using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataAccess.SqlServerClient;
using Braroro.Elvovia.TC.Libs.DataLayer.Archive;
using Braroro.Elvovia.TC.Libs.DataLayer.AssetAssociation;
using Braroro.Elvovia.TC.Libs.Mapping.AutoMapper;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Mistic.AssetAssociation
{
	public class DetectionUnitLogicalNodeSelect : QueryBase<DetectionUnitLogicalNodeDto>, IDetectionUnitLogicalNodeSelect
	{
		public DetectionUnitLogicalNodeSelect(ISqlServerLink link, IMapperResolver mapper)
			: base(link, mapper)
		{
			// Set in the constructor so every execution of this query targets the Mistic database.
			this.link.Database = "Mistic";
		}
		protected override string GetExecuteQuery()
		{
			// GROUP BY collapses the table to one row per GUID_sensor. The correlated subquery,
			// emitted with FOR XML AUTO under the root LogicalNodesDto, gives one LogicalNode
			// element per id with the id as an attribute, which is the shape LogicalNodesDto
			// deserializes.
			return @"SELECT LS.[GUID_sensor],
	            (SELECT [Id_logicalnode] 
                    FROM S_LOGICALNODE_SENSORS AS LogicalNode 
                    WHERE LS.GUID_sensor = logicalnode.GUID_sensor FOR XML AUTO, ROOT('LogicalNodesDto')) as LogicalNodesXml
            FROM S_LOGICALNODE_SENSORS AS LS
            GROUP BY [GUID_sensor]";
		}
	}
}
