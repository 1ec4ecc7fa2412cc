/*
 * Measurement reads for an asset or asset type over a from/to range, optionally filtered by data
 * source, a single lookup by asset, name and interval minutes, a data-lake range read and an
 * insert.
 */
using Braroro.Elvovia.TC.Libs.DataModels;
using System;
using System.Collections.Generic;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Measuring
{
    public interface IMeasurementAgent
    {
        IEnumerable<Measurement> Select(string asset, DateTime from, DateTime to);
        IEnumerable<Measurement> Select(string asset, DateTime from, DateTime to, DataSourceType dataSourceType);
        Measurement Select(string asset, AssetType assetType, string measurementName, int intervalMinutes);

        IEnumerable<Measurement> Select(AssetType assetType, DateTime from, DateTime to, DataSourceType dataSourceType);
        IEnumerable<Measurement> SelectDataLakeMeasurement(DateTime from, DateTime to);
        bool Insert(Measurement value);
    }
}
