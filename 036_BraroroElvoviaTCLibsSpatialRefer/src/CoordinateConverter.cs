/*
 * Converts x/y coordinates given in an EPSG-coded system into WGS84 longitude/latitude through
 * ProjNet. Each ToWGS84 overload goes through GetTransformation, which builds one transformation
 * per EPSG code from WKT text embedded in the assembly and caches it in a shared concurrent
 * dictionary.
 */
using ProjNet.CoordinateSystems;
using ProjNet.CoordinateSystems.Transformations;
using Braroro.Elvovia.TC.Libs.Abstractions.SpatialReference;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace Braroro.Elvovia.TC.Libs.SpatialReference.ProjNet
{
    public class CoordinateConverter : ICoordinateConverter
    {
        public (double lon, double lat) ToWGS84(int epsg, double x, double y)
        {
            return GetTransformation(epsg).MathTransform.Transform(x, y);
        }

        public (double lon, double lat, double heading) ToWGS84(int epsg, double x, double y, double z)
        {
            return GetTransformation(epsg).MathTransform.Transform(x, y, z);
        }

        public IEnumerable<double[]> ToWGS84(int epsg, IEnumerable<double[]> points)
        {
            var trans = GetTransformation(epsg);
            // The transformation is looked up right away, so an unknown code throws here. The
            // points are transformed only when the result is enumerated.
            return points.Select(p => trans.MathTransform.Transform(p));
        }

        public double[] ToWGS84(int epsg, double[] points)
        {
            return GetTransformation(epsg).MathTransform.Transform(points);
        }

        private readonly ConcurrentDictionary<int, ICoordinateTransformation> transformators = new ConcurrentDictionary<int, ICoordinateTransformation>();
        private ICoordinateTransformation GetTransformation(int epsg)
        {
            // A failed lookup throws, so nothing is cached and the next call retries. Under
            // contention, the factory may run more than once for one code, but only one result is
            // kept.
            return transformators.GetOrAdd(epsg, k =>
            {
                return new CoordinateTransformationFactory()
                    .CreateFromCoordinateSystems(new CoordinateSystemFactory().CreateFromWkt(GetResource(epsg)), GeographicCoordinateSystem.WGS84);
            });
        }

        private string GetResource(int epsg)
        {
            var assembly = Assembly.GetExecutingAssembly();

            // For example, an assembly named A and code 2056 give "A.EPSG.2056.wkt".
            var resource = $"{assembly.GetName().Name}.EPSG.{epsg}.wkt";
            using (var stream = assembly.GetManifestResourceStream(resource)
                ?? throw new ArgumentException($"EPSG definition not found for {epsg}"))
            using (var reader = new StreamReader(stream))
            {
                return reader.ReadToEnd();
            }
        }
    }
}
