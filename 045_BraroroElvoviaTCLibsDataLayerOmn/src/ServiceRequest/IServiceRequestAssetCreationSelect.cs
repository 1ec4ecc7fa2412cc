/*
 * Query contract for ServiceRequestAssetCreationDto rows, whose only filter input is the
 * ExternalId string.
 */
using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataLayer.ServiceRequest;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.ServiceRequest
{
    public interface IServiceRequestAssetCreationSelect : IQuery<ServiceRequestAssetCreationDto>
    {
        string ExternalId { get; set; }
    }
}
