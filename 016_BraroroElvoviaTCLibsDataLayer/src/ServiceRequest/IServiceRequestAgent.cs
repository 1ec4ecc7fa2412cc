/*
 * Service request storage over the adapter data models: insert a standard or CRMS model with a
 * string configuration dictionary, update, select by incident id or where clause, and delete by
 * start date or incident id.
 */
using System;
using System.Collections.Generic;
using asset = Braroro.Elvovia.TC.Libs.DataModels.Adapters.ServiceRequest.DataModels;

namespace Braroro.Elvovia.TC.Libs.DataLayer.ServiceRequest
{
    public interface IServiceRequestAgent
    {
        bool Insert(asset.ServiceRequestModel serviceRequest, Dictionary<string, string> config);
        bool Insert(asset.ServiceRequestModelCRMS serviceRequest, Dictionary<string, string> config);

        bool Update(asset.ServiceRequestModel serviceRequest);

        IEnumerable<asset.ServiceRequestModel> Select(string IncidentId);

        IEnumerable<asset.ServiceRequestModel> SelectWhere(string whereClause);

        bool Delete(DateTime dateStartToRemove);

        /// <summary>
        /// The incident id is an int here but a string in Select.
        /// </summary>
        bool DeleteByIncidentId(int incidentId);
    }
}
