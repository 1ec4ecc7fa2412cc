/*
 * Declares reads of active asset creation requests or of one by external id, plus insert and
 * update, all on ServiceRequestAssetCreation.
 */
using asset = Braroro.Elvovia.TC.Libs.DataModels.Adapters.ServiceRequest.DataModels;
using System.Collections.Generic;

namespace Braroro.Elvovia.TC.Libs.DataLayer.ServiceRequest
{
    public interface IServiceRequestAssetCreationAgent
    {
        IEnumerable<asset.ServiceRequestAssetCreation> SelectActive();

        /// <summary>
        /// Returns a single record, not a sequence.
        /// </summary>
        asset.ServiceRequestAssetCreation SelectByExternalId(string externalId);

        bool Insert(asset.ServiceRequestAssetCreation serviceRequest);

        bool Update(asset.ServiceRequestAssetCreation serviceRequest);
    }
}
