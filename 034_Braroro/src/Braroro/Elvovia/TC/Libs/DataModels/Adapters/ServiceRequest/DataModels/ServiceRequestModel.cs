/*
 * Flat, mutable carrier for one service request's fields, with no logic of its own. It holds text
 * fields, nullable dates, integer urgency and priority, double coordinates, and a group Guid plus
 * optional object ids. Yes/no-like fields such as HasActivity and IsGlobal are strings, so their
 * values are not checked here.
 */
using System;

namespace Braroro.Elvovia.TC.Libs.DataModels.Adapters.ServiceRequest.DataModels
{
    public class ServiceRequestModel
    {
        public string AssetNumber { get; set; }
        public string AssetSiteId { get; set; }
        public string ExternalFrameZone { get; set; }
        /// <summary>
        /// The date fields are nullable, so an absent date stays null rather than taking
        /// DateTime.MinValue.
        /// </summary>
        public DateTime? ActualReportedtDate { get; set; }
        public DateTime? ActualStartDate { get; set; }
        public DateTime? IncidentDate { get; set; }
        public string IncidentId { get; set; }
        public string ExternalCRMsrId { get; set; }
        public string ShortDescripton { get; set; }
        public string LongDescription { get; set; }
        public string Status { get; set; }
        /// <summary>
        /// Urgency is a non-nullable int, so an unset value reads as 0.
        /// </summary>
        public int Urgency { get; set; }
        public string ExternalDefectCategory { get; set; }
        public string ExternalDefectType { get; set; }
        /// <summary>
        /// The coordinates are doubles that default to 0, so an unset point cannot be told apart
        /// from a real zero.
        /// </summary>
        public double ExternalLatitudeX { get; set; }
        public double ExternalLongitudeY { get; set; }
        public double LatitudeY { get; set; }
        public double LongitudeX { get; set; }
        public string Source { get; set; }
        public DateTime? StatusDate { get; set; }
        public string IncidentInitiatedBy { get; set; }
        public string ImpactedUserName { get; set; }
        public string ChangedBy { get; set; }
        public DateTime? ChangeDate { get; set; }
        public string Class { get; set; }
        public string CreateWOMulti { get; set; }
        public string ExternalDepartment { get; set; }
        public string ExternalReviewRequired { get; set; }
        public string ExternalSendStatus { get; set; }
        public string ExternalSource { get; set; }
        public string IncidentUID { get; set; }
        public string ExternalSRType { get; set; }
        public string HasActivity { get; set; }
        public string HasSolution { get; set; }
        public string HistoryFlag { get; set; }
        public string InternalPriority { get; set; }
        public string IsGlobal { get; set; }
        public string IsKnownIssue { get; set; }
        public string PlusSigiPlus { get; set; }
        public string RelatedGlobal { get; set; }
        public DateTime? ReportDate { get; set; }
        public string ReportedBy { get; set; }
        public int PriorityOfIssueReported { get; set; }
        public string SelfServSolAccess { get; set; }
        public string IsSiteVisitRequired { get; set; }
        public string Template { get; set; }
        /// <summary>
        /// A non-nullable Guid; ServiceRequestModelCRMS carries a field of the same name.
        /// </summary>
        public Guid ServiceRequestGroupID { set; get; }
        /// <summary>
        /// The object ids are nullable ints, so a request can carry no linked object.
        /// </summary>
        public int? ObjectID { set; get; }
        public int? ObjectTypeID { set; get; }
        public int? ObjectAlarmInstanceID { set; get; }
    }
}
