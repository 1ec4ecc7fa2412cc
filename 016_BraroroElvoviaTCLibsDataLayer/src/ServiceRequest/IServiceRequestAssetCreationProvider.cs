/*
 * Asset creation request storage: the active ones, one by external id, insert and update, each on
 * ServiceRequestAssetCreation.
 */
using System.Collections.Generic;
using asset = Braroro.Elvovia.TC.Libs.DataModels.Adapters.ServiceRequest.DataModels;

namespace Braroro.Elvovia.TC.Libs.DataLayer.ServiceRequest
{
    public interface IServiceRequestAssetCreationProvider
    {
        IEnumerable<asset.ServiceRequestAssetCreation> SelectActive();
        /// <summary>
        /// Looks up one record by external id rather than returning a sequence.
        /// </summary>
        asset.ServiceRequestAssetCreation SelectByExternalId(string externalId);
        bool Insert(asset.ServiceRequestAssetCreation serviceRequest);
        bool Update(asset.ServiceRequestAssetCreation serviceRequest);
    }
}
