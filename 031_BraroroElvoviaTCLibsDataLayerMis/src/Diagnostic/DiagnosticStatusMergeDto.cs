/*
 * Write shape for a status merge, holding the asset id, the status time and the status.
 */
using System;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Mistic.Diagnostic
{
	public class DiagnosticStatusMergeDto
	{
		public int AssetId { get; set; }
		public DateTime StatusTime { get; set; }
		public int Status { get; set; }
	}

}
