using Braroro.Elvovia.TC.Libs.Abstractions.SpatialReference;
using Braroro.Elvovia.TC.Libs.SpatialReference.ProjNet;
using Xunit;

namespace Net.Tests
{
    public class CoordinateConverterTests
    {
        [Fact]
        public void ConvertsAUtm32NPointToWgs84()
        {
            var converter = TestFactory.Create().UseSpatialReferenceProjNet().Resolve<ICoordinateConverter>();

            // On the zone's central meridian (9°E) the northing is 0.9996 times the meridian arc to 45°N.
            var (lon, lat) = converter.ToWGS84(32632, 500000, 4982950.400);

            Assert.Equal(9, lon, 6);
            Assert.Equal(45, lat, 6);
        }

        [Fact]
        public void BreakPointsEndEachRunAtTheOverflowingSegmentOrigin()
        {
            // Along the equator: 1° is about 111 km, then 0.1° about 11 km; each run may hold 50 km.
            var points = new IGeographyPoint[] { new GeographyPoint(0, 0), new GeographyPoint(1, 0), new GeographyPoint(1.1, 0) };

            var cuts = points.GetBreackPoints(50);

            Assert.Equal(new[] { 0, 1 }, System.Array.ConvertAll(cuts, c => c.indexEndPoint));
            Assert.Same(points[1], cuts[1].endPoint);
        }

        [Fact]
        public void DistanceToTheSamePointIsZero()
        {
            // At this latitude sin² + cos² rounds to just above 1.
            Assert.Equal(0, new GeographyPoint(-3.7, 37.1).DistanceTo(new GeographyPoint(-3.7, 37.1)));
        }

        [Fact]
        public void SplitKeepsTheFinalPoint()
        {
            var points = new IGeographyPoint[] { new GeographyPoint(0, 0), new GeographyPoint(0.1, 0), new GeographyPoint(0.2, 0) };

            var parts = points.Split(50);

            Assert.Equal(points, Assert.Single(parts).points);
        }
    }
}
