/*
 * Floating car data read; both range bounds are nullable DateTime values, alongside a vehicle type
 * string.
 */
using System;
using System.Collections.Generic;
using Braroro.Elvovia.TC.Libs.DataModels;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Measuring
{
    public interface IMeasurementFloatingCarDataProvider
    {
        IEnumerable<MeasurementFloatingCarData> Select(DateTime? dtFrom, DateTime? dtTo, string vehicleType);
    }
}
