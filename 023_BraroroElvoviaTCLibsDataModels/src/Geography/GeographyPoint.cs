using System;

namespace Braroro.Elvovia.TC.Libs.DataModels.Geography
{
    /// <summary>
    /// The abstractions' geographic point, also usable as this namespace's <see cref="IGeographyPoint"/>.
    /// </summary>
    [Serializable]
    public class GeographyPoint : Abstractions.SpatialReference.GeographyPoint, IGeographyPoint
    {
        public GeographyPoint(double longitude, double latitude) : base(longitude, latitude)
        {
        }
    }
}
