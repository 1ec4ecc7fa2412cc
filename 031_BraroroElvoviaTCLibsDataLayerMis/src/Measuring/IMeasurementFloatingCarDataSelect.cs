/*
 * Generic select over a reference type T, with an optional From and To time window and a vehicle
 * type string. Execute returns T items.
 */
using System;
using System.Collections.Generic;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Mistic.Measuring
{
    public interface IMeasurementFloatingCarDataSelect<T> where T:class
    {
        DateTime? From { get; set; }
        DateTime? To { get; set; }
        string VehicleType { get; set; }

        IEnumerable<T> Execute();
    }
}
