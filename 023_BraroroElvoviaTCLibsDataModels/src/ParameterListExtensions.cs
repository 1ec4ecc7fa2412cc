/*
 * Compares two parameter lists as unordered collections and treats a null list the same as an
 * empty one.
 */
namespace Braroro.Elvovia.TC.Libs.DataModels
{
    using System.Collections.Generic;

    public static class ParameterListExtensions
    {
        public static bool AreParametersEquals(
            this List<Parameter> a,
            List<Parameter> b)
        {
            if (a == null && b == null)
            {
                return true;
            }

            // Null against empty counts as equal: a = null and b = [] give true, while a = null
            // and b = [x] give false.
            if (a == null && b != null)
            {
                return b.Count == 0;
            }

            if (a != null && b == null)
            {
                return a.Count == 0;
            }

            // Different counts fail fast before any membership test.
            if (a.Count != b.Count)
            {
                return false;
            }

            if (a.Count == 0 && b.Count == 0)
            {
                return true;
            }

            // Each item of a must be found in b through Parameter.Equals, which matches on key and
            // value, so order is ignored: [k=1, j=2] and [j=2, k=1] give true.
            foreach (var item in a)
            {
                if (!b.Contains(item))
                {
                    return false;
                }
            }

            return true;
        }
    }
}
