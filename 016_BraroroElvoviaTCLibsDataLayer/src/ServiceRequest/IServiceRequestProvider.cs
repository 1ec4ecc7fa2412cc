/*
 * Declares service request storage: insert of a standard or CRMS model with a configuration
 * dictionary, update, select by incident id or where clause, and delete by start date or incident
 * id.
 */
using System;
using System.Collections.Generic;
using asset = Braroro.Elvovia.TC.Libs.DataModels.Adapters.ServiceRequest.DataModels;

namespace Braroro.Elvovia.TC.Libs.DataLayer.ServiceRequest
{
    public interface IServiceRequestProvider
    {
        bool Insert(asset.ServiceRequestModel serviceRequest, Dictionary<string, string> config);
        bool Insert(asset.ServiceRequestModelCRMS serviceRequest, Dictionary<string, string> config);

        bool Update(asset.ServiceRequestModel serviceRequest);

        IEnumerable<asset.ServiceRequestModel> Select(string incidentId);

        /// <summary>
        /// Takes a raw where clause string instead of typed filters.
        /// </summary>
        IEnumerable<asset.ServiceRequestModel> SelectWhere(string whereClause);

        bool Delete(DateTime dateStartToRemove);

        bool DeleteByIncidentId(int incidentId);
    }
}
