namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.ServiceRequest
{
    /// <summary>
    /// Contract for a service request asset creation record. ServiceRequestAssetCreationID and
    /// ServiceRequestStatusID always hold a value. GisID and ObjectTypeID are nullable, and the
    /// string fields may be null.
    /// </summary>
    public interface IServiceRequestAssetCreationDto
    {
        /// <summary>
        /// Gets or sets Service Request Asset Creation Id.
        /// </summary>
        int ServiceRequestAssetCreationID { get; set; }

        /// <summary>
        /// Gets or sets IncidentID.
        /// </summary>
        string IncidentID { get; set; }
        
        /// <summary>
        /// Gets or sets ServiceRequestStatusID.
        /// </summary>
        int ServiceRequestStatusID { get; set; }

        /// <summary>
        /// Gets or sets GisID.
        /// </summary>
        long? GisID { get; set; }

        /// <summary>
        /// Gets or sets ObjectTypeID.
        /// </summary>
        int? ObjectTypeID { get; set; }

        /// <summary>
        /// Gets or sets ObjectExternalID.
        /// </summary>
        string ObjectExternalID { get; set; }

        /// <summary>
        /// Gets or sets ServiceRequestDescription.
        /// </summary>
        string ServiceRequestDescription { get; set; }
    }
}
