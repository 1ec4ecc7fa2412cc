/*
 * Carries one diagnostic status row as read by the queries. A row may hold one parameter key and
 * value, and the provider merges rows that share a positive StatusInstanceID into Parameters.
 */
using System;
using System.Collections.Generic;
using Braroro.Elvovia.TC.Libs.DataModels;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Diagnostic
{
    public class DiagnosticStatusDto : IMessageParameters<Parameter>
    {
        public string AssociatedAsset { get; set; }
        public int AssetId { get; set; }
        public DateTime StatusTime { get; set; }
        public int Status { get; set; }
        public DateTime LastUpdateTime { get; set; }
        public List<Parameter> Parameters { get; set; }
        public int StatusInstanceID { get; set; }
        public string ParameterKey { get; set; }
        public string ParameterValue { get; set; }
    }
}
