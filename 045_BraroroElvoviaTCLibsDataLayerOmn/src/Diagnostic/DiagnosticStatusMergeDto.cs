/*
 * Holds the flat status values that the environment sensor insert-or-update command receives for
 * merging.
 */
using System;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Diagnostic
{
    public class DiagnosticStatusMergeDto
    {
        public int AssetId { get; set; }
        public DateTime StatusTime { get; set; }
        public int Status { get; set; }
        public string AssociatedAsset { get; set; }
    }
}
