/*
 * Mutable record tying a string incident id and a status id to an optional numeric GIS id and
 * object type. The nullable fields mark values that may be absent.
 */
namespace Braroro.Elvovia.TC.Libs.DataModels.Adapters.ServiceRequest.DataModels
{
    public class ServiceRequestAssetCreation
    {
        public int ServiceRequestAssetCreationID { set; get; }
        public string IncidentID { set; get; }
        public int ServiceRequestStatusID { set; get; }
        public long? GisID { set; get; }
        public int? ObjectTypeID { set; get; }
        public string ObjectExternalID { set; get; }
        public string ServiceRequestDescription { set; get; }
    }
}
