/*
 * Flat row shape returned by the request queries: the request header fields plus one command
 * parameter's ID, name and value. A request with several parameters therefore arrives as several
 * rows sharing a RequestID.
 */
using System;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Requests
{
    public class RequestDto
    {
        public int? RequestID { get; set; }
        public int? InheritedFromRequestID { get; set; }
        public int UserID { get; set; }
        public Guid AssetGUID { get; set; }
        public DateTime RequestTime { get; set; }
        public int? CommandID { get; set; }
        public string CommandName { get; set; }
        public int RequestStatusID { get; set; }
        public string AssetType { get; set; }
        public string UserNotes { get; set; }
        public DateTime StartTime { get; set; }
        public DateTime? StopTime { get; set; }
        public bool Visible { get; set; }
        public int? ParameterID { get; set; }
        public string ParameterName { get; set; }
        public string ParameterValue { get; set; }
    }
}
