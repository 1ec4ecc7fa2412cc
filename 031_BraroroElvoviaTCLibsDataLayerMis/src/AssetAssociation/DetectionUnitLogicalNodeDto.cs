/*
 * Holds one query row: a sensor GUID and its logical node ids as XML text.
 */
namespace Braroro.Elvovia.TC.Libs.DataLayer.Mistic.AssetAssociation
{
	public class DetectionUnitLogicalNodeDto
	{
		public string GUID { get; set; }
		public string LogicalNodesXml { get; set; }
	}
}
