using System;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Mistic.Topology
{
	/// <summary>
	/// One arc of the road network, from node NA to node NB.
	/// </summary>
	public class ArcDto
	{
		/// <summary>
		/// ID_ARC - Topology identification number.
		/// </summary>
		public uint IdArc { get; set; }

		/// <summary>
		/// GUID - Old S_ARC ID.
		/// </summary>
		public string Guid { get; set; }

		/// <summary>
		/// id_arc_vendor - Vendors identification number.
		/// </summary>
		public string IdArcVendor { get; set; }

		/// <summary>
		/// NA - Start node of the arc.
		/// </summary>
		public uint NA { get; set; }
		
		/// <summary>
		/// NB - End node of the arc.
		/// </summary>
		public uint NB { get; set; }

		/// <summary>
		/// LENGTH - Arcs length in meters.
		/// </summary>
		public float Length { get; set; }

		/// <summary>
		/// THE_GEOM - Arcs geometry in WKT format.
		/// </summary>
		public string TheGeom { get; set; }

		public override string ToString()
		{
			// For example "[3]--17->[5]" for arc 17 going from node 3 to node 5.
			return $"[{NA}]--{IdArc}->[{NB}]";

		}
	}
}
