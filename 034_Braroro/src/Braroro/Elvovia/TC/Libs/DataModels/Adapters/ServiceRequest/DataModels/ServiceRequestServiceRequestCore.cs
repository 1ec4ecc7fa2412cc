/*
 * Holds a service request as plain settable properties, with a nested
 * ServiceRequestTKServiceAddress carrying a second coordinate pair. Five DateTime members each
 * come with a bool ...Specified partner, while ReportDate has none. Many yes/no-looking members
 * are strings, kept as sent.
 */
using System;

namespace Braroro.Elvovia.TC.Libs.DataModels.Adapters.ServiceRequest.DataModels
{
    /// <summary>
    /// Service request record as the asset management service sends it (the members the mappers
    /// read). A date counts only when its "Specified" flag is set.
    /// </summary>
    public class ServiceRequestServiceRequestCore
    {
        public string AssetNumber { get; set; }
        public string AssetSiteId { get; set; }
        public int Urgency { get; set; }
        /// <summary>
        /// DateTime cannot be null, so an unsent date still holds a value. Only the paired flag on
        /// the next line tells the two cases apart.
        /// </summary>
        public DateTime ActualReportedtDate { get; set; }
        public bool ActualReportedtDateSpecified { get; set; }
        public DateTime ActualStartDate { get; set; }
        public bool ActualStartDateSpecified { get; set; }
        public string ExternalCRMsrId { get; set; }
        public string ExternalDefectCategory { get; set; }
        public string ExternalDefectType { get; set; }
        public string ExternalFrameZone { get; set; }
        /// <summary>
        /// These doubles have no Specified flag, so an unsent coordinate reads as 0, the same as a
        /// real zero.
        /// </summary>
        public double ExternalLattitudeX { get; set; }
        public double ExternalLongittudeY { get; set; }
        public DateTime IncidentDate { get; set; }
        public bool IncidentDateSpecified { get; set; }
        public string IncidentId { get; set; }
        /// <summary>
        /// This is a reference, so it is null unless the sender fills it; readers must check it
        /// before reaching LatitudeY or LongitudeX.
        /// </summary>
        public ServiceRequestTKServiceAddress TKServiceAddress { get; set; }
        public string LongDescription { get; set; }
        public string ShortDescripton { get; set; }
        public string Status { get; set; }
        public string Source { get; set; }
        public DateTime StatusDate { get; set; }
        public bool StatusDateSpecified { get; set; }
        public DateTime ChangeDate { get; set; }
        public bool ChangeDateSpecified { get; set; }
        public string IncidentInitiatedBy { get; set; }
        public string ChangedBy { get; set; }
        public string Class { get; set; }
        public string CreateWOMulti { get; set; }
        public string ExternalDepartment { get; set; }
        public string ExternalReviewRequired { get; set; }
        public string ExternalSource { get; set; }
        public string IncidentUID { get; set; }
        public string ExternalSendStatus { get; set; }
        public string ExternalSRType { get; set; }
        /// <summary>
        /// HasActivity, HasSolution, IsGlobal and the like are strings rather than bools, so their
        /// exact text is kept and must be compared as text.
        /// </summary>
        public string HasActivity { get; set; }
        public string HasSolution { get; set; }
        public string HistoryFlag { get; set; }
        public string InternalPriority { get; set; }
        public string IsGlobal { get; set; }
        public string IsKnownIssue { get; set; }
        public string PlusSigiPlus { get; set; }
        public string RelatedGlobal { get; set; }
        /// <summary>
        /// Unlike the five dates above, ReportDate has no Specified partner, so its value is read
        /// as it stands.
        /// </summary>
        public DateTime ReportDate { get; set; }
        public string ReportedBy { get; set; }
        public int PriorityOfIssueReported { get; set; }
        public string SelfServSolAccess { get; set; }
        public string IsSiteVisitRequired { get; set; }
        public string Template { get; set; }
        public string PersonID { get; set; }
        public string ExternalAddress2 { get; set; }
        public string ExternalAddress3 { get; set; }
        public string ExternalComplaintType { get; set; }
        public string ExternalReferencePoint { get; set; }
        public string ExternalSRGroup { get; set; }
        public string ReporteeEmail { get; set; }
        public string ReporteePhone { get; set; }
    }

    /// <summary>
    /// Service address of a request.
    /// </summary>
    public class ServiceRequestTKServiceAddress
    {
        /// <summary>
        /// These coordinates are separate from ExternalLattitudeX and ExternalLongittudeY on the
        /// request itself.
        /// </summary>
        public double LatitudeY { get; set; }
        public double LongitudeX { get; set; }
    }
}
