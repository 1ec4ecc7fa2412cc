/*
 * XML-serializable shapes for the logical node document the SQL query builds with FOR XML AUTO: a
 * LogicalNodesDto root element holding repeated LogicalNode elements, each carrying its id as an
 * Id_logicalnode attribute.
 */
using System.Xml.Serialization;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Mistic.AssetAssociation
{
	/// <remarks/>
	[System.SerializableAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
	[System.Xml.Serialization.XmlRootAttribute(Namespace = "", IsNullable = false)]
	public class LogicalNodesDto
	{

		private LogicalNodesDtoLogicalNode[] logicalNodeField;

		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute("LogicalNode")]
		public LogicalNodesDtoLogicalNode[] LogicalNode
		{
			get
			{
				return this.logicalNodeField;
			}
			set
			{
				this.logicalNodeField = value;
			}
		}
	}

	/// <remarks/>
	[System.SerializableAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
	public class LogicalNodesDtoLogicalNode
	{

		/// <summary>
		/// Stored as a byte, so an Id_logicalnode attribute must hold a value from 0 to 255 for the
		/// document to deserialize.
		/// </summary>
		private byte id_logicalnodeField;

		/// <remarks/>
		[System.Xml.Serialization.XmlAttributeAttribute()]
		public byte Id_logicalnode
		{
			get
			{
				return this.id_logicalnodeField;
			}
			set
			{
				this.id_logicalnodeField = value;
			}
		}
	}
}
