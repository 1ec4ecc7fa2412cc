/*
 * Row shape for diagnostic status reads, which the provider maps into DiagnosticStatus models.
 */
using System;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Mistic.Diagnostic
{
	public class DiagnosticStatusDto
	{
		public string AssociatedAsset { get; set; }
		public int AssetId { get; set; }
		public DateTime StatusTime { get; set; }
		public int Status { get; set; }
		public DateTime LastUpdateTime { get; set; }
	}
}
