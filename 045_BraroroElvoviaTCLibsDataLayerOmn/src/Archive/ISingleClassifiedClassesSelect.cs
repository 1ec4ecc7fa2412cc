/*
 * Contract for class lookups by a single parameter: set ParameterId, then Execute returns the
 * matching rows.
 */
using System.Collections.Generic;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Archive
{
    public interface ISingleClassifiedClassesSelect<T> where T : ClassifiedClassesBaseDto
    {
        int ParameterId { get; set; }
        IEnumerable<T> Execute();
    }
}
