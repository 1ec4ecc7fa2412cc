using System;
using System.Globalization;

namespace Braroro.Elvovia.TC.Libs.Abstractions.Extensions
{
    public static class InvariantStringExtensions
    {
        /// <summary> Any value as text in the invariant culture. </summary>
        public static string ToInvariantString(this object value) => Convert.ToString(value, CultureInfo.InvariantCulture);
    }
}
