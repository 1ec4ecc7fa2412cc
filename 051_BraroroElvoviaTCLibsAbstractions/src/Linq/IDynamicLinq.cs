/*
 * Filters and sorts any sequence using string-described expressions, and pages it with skip and
 * take counts.
 */
using System.Collections.Generic;

namespace Braroro.Elvovia.TC.Libs.Abstractions.Linq
{
    public interface IDynamicLinq
    {
        IEnumerable<T> Filter<T>(IEnumerable<T> data, string filters);

        IEnumerable<T> Sort<T>(IEnumerable<T> data, string sorters);

        IEnumerable<T> Select<T>(IEnumerable<T> data, int skip, int take);
    }
}
