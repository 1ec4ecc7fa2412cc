/*
 * Holds one flat status row: an asset's GUID, a status time and a status id.
 */
namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Diagnostic
{
    using System;

    public class DataLakeDiagnosticStatusDto
    {
        public string GUID { get; set; }

        public DateTime StatusTime { get; set; }

        public int StatusID { get; set; }
    }
}
