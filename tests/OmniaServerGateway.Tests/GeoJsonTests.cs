/*
 * Checks that geometry JSON with lower-case member names parses to a GeoPoint with its
 * coordinates. If the parse fails, the exception message becomes the assertion message.
 */
using Braroro.Italia.TC.Libs.GeoJson;
using Xunit;

namespace OmniaServerGateway.Tests
{
    public class GeoJsonTests
    {
        [Fact]
        public void GeoJsonWithLowerCaseMemberNamesIsReadWithItsCoordinates()
        {
            Assert.True(GeometrySerializer.TryDeserialize("{\"type\":\"Point\",\"coordinates\":[9.1,45.1]}", out var geometry, out var exception), exception?.Message);
            Assert.Equal(new[] { 9.1, 45.1 }, Assert.IsType<GeoPoint>(geometry).Coordinates);
        }
    }
}
