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
    }
}
