/*
 * Declares a read of floating car data between optional from and to times for one vehicle type.
 */
using Braroro.Elvovia.TC.Libs.DataModels;
using System;
using System.Collections.Generic;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Measuring
{
    public interface IMeasurementFloatingCarDataAgent
    {
        public IEnumerable<MeasurementFloatingCarData> Select(DateTime? from, DateTime? to, string vehicleType);
    }
}
