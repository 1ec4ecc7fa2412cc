using System;
using System.Globalization;

namespace Braroro.Elvovia.TC.Libs.Abstractions.Extensions
{
    public static class NumberExtensions
    {
        public static string ToInvariantString(this double value) => value.ToString(CultureInfo.InvariantCulture);
    }
}

namespace Braroro.Elvovia.TC.Libs.Abstractions
{
    public static class AngleExtensions
    {
        /// <summary> Degrees to radians. </summary>
        public static double Radians(this double degrees) => degrees * Math.PI / 180;
    }
}
