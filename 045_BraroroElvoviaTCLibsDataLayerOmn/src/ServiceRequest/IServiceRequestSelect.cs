/*
 * Select by incident id; Execute returns a non-generic IEnumerable of object items.
 */
using System.Collections;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.ServiceRequest
{
    public interface IServiceRequestSelect
    {
        string IncidentId { get; set; }
        IEnumerable Execute();
    }
}
