using Braroro.Elvovia.Libs.DependencyInjection;
using Braroro.Elvovia.TC.Libs.Abstractions.Mapping;
using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataModels;
using System;
using System.Linq;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Mistic.Measuring
{
    /// <summary>
    /// DependencyResolverExtensions definition for the selection of measurements
    /// </summary>
    public static class DependencyResolverExtensions
    {
        /// <summary>
        /// Resolve the correct measurement selection needed
        /// </summary>
        /// <param name="dependency">An instance of the dependency resolver</param>
        /// <param name="assetType">Type of the asset for which the measurement is needed</param>
        /// <param name="dataSourceType">The nature of the measurement: observed, predicted...</param>
        /// <returns>the correct measurement procedure(s)</returns>
        internal static IMeasurementSelect[] GetMeasuresSelects(this IDependencyResolver dependency, AssetType assetType, DataSourceType dataSourceType)
        {
            // Matching is by name prefix "assetType|dataSourceType" on IMeasurementSelect
            // registrations. Each match is resolved fresh through its mapped type. No match gives
            // an empty array, and a resolved type that is not an IMeasurementSelect ends up as a
            // null entry.
            return dependency.Registrations
                .Where(a => a.RegisteredType.Equals(typeof(IMeasurementSelect)) && a.Name.StartsWith(string.Format("{0}|{1}", assetType, dataSourceType)))
                .Select(a => dependency.Resolve(a.MappedToType) as IMeasurementSelect)
                .ToArray();
        }
    }
}
