using System;

namespace Braroro.Elvovia.TC.Libs.Abstractions
{
    public static class AngleExtensions
    {
        /// <summary> Degrees to radians. </summary>
        public static double Radians(this double degrees) => degrees * Math.PI / 180;
    }
}
