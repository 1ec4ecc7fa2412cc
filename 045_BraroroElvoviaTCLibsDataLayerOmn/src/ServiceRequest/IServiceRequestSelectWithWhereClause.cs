/*
 * Select driven by a WhereClause string; Execute returns untyped object items.
 */
using System.Collections;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.ServiceRequest
{
    public interface IServiceRequestSelectWithWhereClause
    {
        string WhereClause { get; set; }
        IEnumerable Execute();
    }
}
