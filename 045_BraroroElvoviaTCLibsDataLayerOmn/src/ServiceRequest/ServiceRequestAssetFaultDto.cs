/*
 * Holds the two shapes of service request data used by the Omnia commands.
 * ServiceRequestAssetFaultDto is filled from query rows and passed to the delete commands, which
 * read only its StatusDate or its IncidentId. ServiceRequestAssetFaultCRMSDto feeds the CRMS
 * insert, which turns each of its properties into a stored parameter value through reflection.
 */
namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.ServiceRequest
{
    using System;
    using Braroro.Elvovia.TC.Libs.DataAccess;

    /// <summary>
    /// The date fields are nullable, but Urgency, PriorityOfIssueReported and the four coordinates
    /// are not, so those fields hold 0 when unset.
    /// </summary>
    public class ServiceRequestAssetFaultDto
    {
        public string AssetNumber { get; set; }

        public string AssetSiteId { get; set; }

        public string ExternalFrameZone { get; set; }

        public DateTime? ActualReportedtDate { get; set; }

        public DateTime? ActualStartDate { get; set; }

        public DateTime? IncidentDate { get; set; }

        /// <summary>
        /// ServiceRequestAssetFaultDeleteByIncidentId uses this to choose which rows to delete.
        /// </summary>
        public string IncidentId { get; set; }

        public string ExternalCRMsrId { get; set; }

        public string ShortDescripton { get; set; }

        public string LongDescription { get; set; }

        public string Status { get; set; }

        public int Urgency { get; set; }

        public string ExternalDefectCategory { get; set; }

        public string ExternalDefectType { get; set; }

        public double ExternalLatitudeX { get; set; }

        public double ExternalLongitudeY { get; set; }

        public double LatitudeY { get; set; }

        public double LongitudeX { get; set; }

        public string Source { get; set; }

        /// <summary>
        /// ServiceRequestAssetFaultDelete uses this as its cutoff, removing rows created before it.
        /// </summary>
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

        public string ServiceRequestGroupID { get; set; }

        public int? ObjectID { get; set; }

        public int? ObjectTypeID { get; set; }

        public int? ObjectAlarmInstanceID { get; set; }
    }

    /// <summary>
    /// Every property except ServiceRequestGroupID is written as a parameter value keyed by its
    /// exact name, so these names also serve as database keys. All of them are strings, so each is
    /// stored with the string parameter type.
    /// </summary>
    public class ServiceRequestAssetFaultCRMSDto
    {
        public string PersonID { get; set; }
        public string ShortDescripton { get; set; }
        public string ExternalAddress2 { get; set; }
        public string ExternalAddress3 { get; set; }
        public string ExternalCRMsrId { get; set; }
        public string ExternalComplaintType { get; set; }
        public string ExternalDepartment { get; set; }
        public string ExternalFrameZone { get; set; }
        /// <summary>
        /// The coordinates are kept as text and stored exactly as given.
        /// </summary>
        public string ExternalLattitudeX { get; set; }
        public string ExternalLongittudeY { get; set; }
        public string ExternalReferencePoint { get; set; }
        public string ExternalSendStatus { get; set; }
        public string ExternalSRGroup { get; set; }
        public string IncidentUID { get; set; }
        public string ExternalSRType { get; set; }
        public string InternalPriority { get; set; }
        public string ReporteeEmail { get; set; }
        public string ReporteePhone { get; set; }
        public string Worklog { get; set; }
        public string CreatedBy { get; set; }
        public string CreatedDate { get; set; }
        /// <summary>
        /// This value is not written as a parameter value. It must parse as a GUID, because the
        /// insert converts it for the request row.
        /// </summary>
        public string ServiceRequestGroupID { get; set; }
    }
}
