/*
 * Drives the shared query objects, which hold their filters as settable state: each method sets
 * the filter properties and then executes the query. Most do both under a lock on the query
 * instance, so concurrent callers cannot overwrite each other's filters between setting and
 * executing. Device selects clear the unused filter (Guid or Id) first. Parameter selects take the
 * device type from the DTO type argument. The classification helpers fetch classified classes for
 * a device type and attach them to assets by parameter name.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Braroro.Elvovia.TC.Libs.Abstractions.Mapping;
using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataAccess.SqlServerClient;
using Braroro.Elvovia.TC.Libs.DataModels;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Archive
{
    public static class IClassifiedClassesSelectExtensions
    {
        /// <summary>
        /// Passes a callback that sets both filters on the query before it runs; parameterId may be
        /// null.
        /// </summary>
        internal static IEnumerable<T> Execute<T>(this IClassifiedClassesSelect<T> query, DeviceType type, int? parameterId)
            where T: ClassifiedClassesBaseDto
        {
            return query.Execute(q => {
                ((IClassifiedClassesSelect<T>)q).ParameterId = parameterId;
                ((IClassifiedClassesSelect<T>)q).Type = type;
                });
        }

        internal static IEnumerable<T> Execute<T>(this IClassifiedClassesSelect<T> query, DeviceType type)
            where T : ClassifiedClassesBaseDto
        {
            return query.Execute(q => ((IClassifiedClassesSelect<T>)q).Type = type);
        }

        public static IEnumerable<Asset> SetMeasurementClassifications<T>(this IClassifiedClassesSelect<T> query, IEnumerable<Asset> assets, DeviceType type, string parameterName) 
            where T : ClassifiedClassesBaseDto
        {
            // Fetches all classes of the type, with no parameter filter, and applies them to every
            // asset; the same sequence is returned.
            var classes = query.Execute(type);
            assets.SetMeasurementClassifications(classes, parameterName);
            return assets;
        }

        internal static Asset SetMeasurementClassifications<T>(this IClassifiedClassesSelect<T> query, Asset asset, DeviceType type, string parameterName) 
            where T : ClassifiedClassesBaseDto
        {
            // A null asset gives null, and an asset without the named parameter is returned
            // unchanged with no query run.
            if (asset is null) return null;

            var parameterId = asset.GetParameterId(parameterName);

            return parameterId != null
                ? asset.SetMeasurementClassifications(query.Execute(type, parameterId.Value), parameterName)
                : asset;
        }
    }

    internal static class IDeviceParameterSelectExtensions
    {
        public static IEnumerable<Tuple<int, AssetParameter[]>> Execute<T>(this IDeviceParameterSelect query)
        {
            // The lock keeps Type and Id as set here until Execute has been called.
            lock (query)
            {
                query.Type = typeof(T).GetDeviceType();
                // Id 0 removes the device filter, so parameters of every device of this type come
                // back.
                query.Id = 0;
                // Rows are grouped by device id, and a null id is grouped under 0. For example,
                // rows (3, a=1), (3, b=2) and (4, a=5) give (3, [a=1, b=2]) and (4, [a=5]).
                return query.Execute()
                    .GroupBy(e => e.Id, 
                        (key, g) => 
                        new Tuple<int, AssetParameter[]>(key ?? 0, 
                            g.Select(a => new AssetParameter(a.ParameterKey, a.ParameterValue)).ToArray()));
            }
        }

        public static IEnumerable<AssetParameter> Execute<T>(this IDeviceParameterSelect query, int id)
        {
            lock (query)
            {
                query.Type = typeof(T).GetDeviceType();
                query.Id = id;
                // ToArray runs the query and builds the result while the lock is still held.
                return query.Execute().Select(a => new AssetParameter(a.ParameterKey, a.ParameterValue)).ToArray();
            }
        }
    }

    internal static class IDeviceSelectExtensions
    {
        internal static IEnumerable<T> SelectDevices<T>(this IDeviceSelect<T> query) where T:DeviceDtoBase
        {
            lock (query)
            {
                // Clearing both Guid and Id removes every filter, so the query returns all
                // devices.
                query.Guid = null;
                query.Id = 0;
                return query.Execute();
            }
        }

        internal static T SelectDevice<T>(this IDeviceSelect<T> query, string guid) where T : DeviceDtoBase
        {
            lock (query)
            {
                query.Guid = guid;
                query.Id = 0;
                // Only the first match is returned, or null when none is found.
                return query.Execute().FirstOrDefault();
            }
        }

        internal static T SelectDevice<T>(this IDeviceSelect<T> query, int id) where T : DeviceDtoBase
        {
            lock (query)
            {
                query.Guid = null;
                query.Id = id;
                return query.Execute().FirstOrDefault();
            }
        }
    }
}
