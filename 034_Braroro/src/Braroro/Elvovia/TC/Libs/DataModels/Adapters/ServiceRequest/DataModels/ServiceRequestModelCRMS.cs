/*
 * Mutable carrier for a service request's fields in a second shape, where every value is a string,
 * including dates. Any parsing into numbers or dates falls to the code that reads it.
 */
using System;

namespace Braroro.Elvovia.TC.Libs.DataModels.Adapters.ServiceRequest.DataModels
{
    public class ServiceRequestModelCRMS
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
        /// These coordinates are strings, unlike the doubles on ServiceRequestModel. Converting
        /// between the two models means parsing, which can fail on malformed text.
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

        public string CreatedBy { set; get; }

        public string CreatedDate { set; get; }
        /// <summary>
        /// The only non-string field, matching the Guid of the same name on ServiceRequestModel.
        /// </summary>
        public Guid ServiceRequestGroupID { set; get; }
    }
}
