/*
 * Holds the column values of one asset creation record, which the insert command reads field by
 * field; its nullable and reference members may be written as SQL NULL.
 */
namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.ServiceRequest
{
     public class ServiceRequestAssetCreationDto : IServiceRequestAssetCreationDto
        {
            public int ServiceRequestAssetCreationID { get; set; }
            public string IncidentID { get; set; }
            public int ServiceRequestStatusID { get; set; }
            public long? GisID { get; set; }
            public int? ObjectTypeID { get; set; }
            public string ObjectExternalID { get; set; }
            public string ServiceRequestDescription { get; set; }
        }
 }
