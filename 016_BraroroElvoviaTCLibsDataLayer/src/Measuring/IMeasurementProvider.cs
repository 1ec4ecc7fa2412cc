/*
 * Measurement reads by asset or asset type over a time range, with or without a data source
 * filter, a single lookup by asset, type, name and interval minutes, a data-lake read and an
 * insert.
 */
using Braroro.Elvovia.TC.Libs.DataModels;
using System;
using System.Collections.Generic;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Measuring
{
    public interface IMeasurementProvider
    {
        IEnumerable<Measurement> Select(string asset, DateTime from, DateTime to);
        IEnumerable<Measurement> Select(string asset, DateTime from, DateTime to, DataSourceType dataSourceType);
        Measurement Select(string asset, AssetType assetType, string measurementName, int intervalMinutes);
        IEnumerable<Measurement> SelectDataLakeMeasurement(DateTime from, DateTime to);
        bool Insert(Measurement measurement);
        IEnumerable<Measurement> Select(AssetType assetType, DateTime from, DateTime to, DataSourceType dataSourceType);
    }
}
