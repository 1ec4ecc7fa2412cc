/*
 * Declares a vehicle tag read filtered by asset type and data source between two times; the
 * provider version takes no asset type.
 */
using Braroro.Elvovia.TC.Libs.DataModels;
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Measuring
{
    public interface IMeasurementVehicleTagAgent
    {
        IEnumerable<VehicleTag> Select(AssetType assetType, DataSourceType dataSourceType, DateTime from, DateTime to);
    }
}
