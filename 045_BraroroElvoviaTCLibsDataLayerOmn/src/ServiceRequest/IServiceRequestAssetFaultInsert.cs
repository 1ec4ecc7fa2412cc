/*
 * Insert contract for any ServiceRequestAssetFaultDto subtype; it takes the dto and string
 * configuration, and returns a bool.
 */
using System.Collections.Generic;
using Braroro.Elvovia.TC.Libs.DataLayer.PedestrianEvent;
using Braroro.Elvovia.TC.Libs.DataLayer.ServiceRequest;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.ServiceRequest
{
    public interface IServiceRequestAssetFaultInsert<T> where T: ServiceRequestAssetFaultDto
    {
        bool Execute(T dto, Dictionary<string, string> config);
    }
}
