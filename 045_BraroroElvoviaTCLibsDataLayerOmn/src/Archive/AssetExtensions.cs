using System;
using System.Collections.Generic;
using System.Linq;
using Braroro.Elvovia.TC.Libs.Abstractions.Extensions;
using Braroro.Elvovia.TC.Libs.DataModels;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Archive
{
    /// <summary>
    /// Extension methods for the <see cref="Asset"/> type.
    /// </summary>
    public static class AssetExtensions
    {
        /// <summary>
        /// Adds the non-existing parameters to the given asset.
        /// </summary>
        /// <param name="assets">Assets the update.</param>
        /// <param name="parameters">The parameters to add (in tuple with corresponding object id).</param>
        /// <returns>The parameters updated asset.</returns>
        public static List<Asset> AddNonExistingParameters(this List<Asset> assets, IEnumerable<Tuple<int, AssetParameter[]>> parameters)
        {
            // A null parameter sequence leaves the assets untouched; the same list instance is
            // returned either way so calls can be chained.
            if (parameters != null)
            {
                // Every asset whose Id matches the tuple's first item receives that tuple's
                // parameters, so duplicate ids in either input are each updated.
                parameters.ForEachItem(p => assets.Where(a => a.Id == p.Item1).ForEachItem(a => a.AddNonExistingParameters(p.Item2)));
            }

            return assets;
        }

        /// <summary>
        /// Sets the measurement classifications within the specified assets.
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="assets">The assets.</param>
        /// <param name="classifiedClasses">The classified classes.</param>
        /// <param name="parameterName">Name of the parameter.</param>
        /// <returns></returns>
        public static IEnumerable<Asset> SetMeasurementClassifications<T>(this IEnumerable<Asset> assets, IEnumerable<T> classifiedClasses, string parameterName) where T : ClassifiedClassesBaseDto
        {
            // With no classifications at all, assets keep whatever MeasurementClassifications they
            // already had instead of being set to empty lists.
            if (classifiedClasses != null && classifiedClasses.Any())
            {
                foreach (var asset in assets)
                {
                    asset.SetMeasurementClassifications(classifiedClasses, parameterName);
                }
            }

            return assets;
        }

        /// <summary>
        /// Sets the measurement classifications.
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="asset">The asset.</param>
        /// <param name="classifiedClasses">The classified classes.</param>
        /// <param name="parameterName">Name of the parameter.</param>
        /// <returns></returns>
        public static Asset SetMeasurementClassifications<T>(this Asset asset, IEnumerable<T> classifiedClasses, string parameterName) where T : ClassifiedClassesBaseDto
        {
            // The asset's named parameter holds the id that links it to rows of the classification
            // table.
            var id = asset.GetParameterId(parameterName);

            // Without a usable id the asset is left unchanged; with one, an asset with no matching
            // rows gets an empty list.
            if (id.HasValue)
            {
                // Ordering by ProgressId keeps the classifications in their defined sequence, e.g.
                // progress ids 3, 1, 2 give the guids of 1, 2, 3.
                asset.MeasurementClassifications = classifiedClasses.Where(x => x.ParameterId == id.Value).OrderBy(x => x.ProgressId).Select(x => x.Guid)?.ToList();
            }

            return asset;
        }

        /// <summary>
        /// Gets the parameter id.
        /// </summary>
        /// <param name="asset">The asset.</param>
        /// <param name="name">The name.</param>
        /// <returns></returns>
        public static int? GetParameterId(this Asset asset, string name)
        {
            // Name matching is ordinal and case-sensitive, and only the first match is used.
            var parameter = asset.Parameters.FirstOrDefault(x => x.Key.Equals(name));

            if (parameter == null || parameter.Value == null)
            {
                return null;
            }

            // Only a boxed int yields an id; a value of any other type, such as a long or a
            // string, gives null.
            return parameter.Value as int?;
        }

        /// <summary>
        /// Gets the parameter type.
        /// </summary>
        /// <param name="parameter">The parameter.</param>
        /// <returns></returns>
        public static int GetParameterType(this IParameter parameter)
        {
            // Set parameter type based on value type
            if (parameter.Value == null)
            {
                // A null value is treated like a string, code 0.
                return 0;
            }

            var valueType = parameter.Value.GetType();

            if (valueType.Equals(typeof(string)))
            {
                return 0;
            }

            // Integer types are tested before bool and decimal types, so the first matching check
            // decides the code.
            if (valueType.IsInteger())
            {
                return 1;
            }

            if (valueType.Equals(typeof(bool)))
            {
                return 2;
            }

            if (valueType.Equals(typeof(DateTime)))
            {
                return 3;
            }

            if (valueType.IsDecimal())
            {
                return 6;
            }

            // Any other type, such as a Guid or an enum, also falls back to code 0.
            return 0;
        }
    }
}
