/*
 * Vehicle tag read by data source between from and to, with no asset type parameter.
 */
using Braroro.Elvovia.TC.Libs.DataModels;
using System;
using System.Collections.Generic;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Measuring
{
    public interface IMeasurementVehicleTagProvider
    {
        IEnumerable<VehicleTag> Select(DataSourceType dataSourceType, DateTime from, DateTime to);
    }
}
