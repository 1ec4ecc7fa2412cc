/*
 * Turns parking measurements into counts. GetValue maps a DatumKey to its wire key through
 * ToStringKey and parses the matching datum as an integer. GetLots picks the newest measure that
 * carries both total and occupied counts. GetDeltaCamperLots compares the two newest measures
 * since a cut-off time, and the status key mapping gives the text form of a parking status.
 */
using Omnia.Server.Controllers.V3;
using System;
using System.Linq;

namespace Braroro.Elvovia.TC.Omnia.OmniaServerGateway.ParkingHouses
{
    public static class DataModelExtensions
    {
        /// <summary>
        /// Gives the datum Key text the server uses for each count; any other enum value gives
        /// null.
        /// </summary>
        public static string ToStringKey(this DatumKey value)
        {
            switch (value)
            {
                case DatumKey.Reserved:
                    return "PARKING_LOT_RESERVED";
                case DatumKey.Occupied:
                    return "PARKING_LOT_NOT_RESERVED";
                case DatumKey.Total:
                    return "OVERALL_PARKING_LOT_NOT_RESERVED";
                default:
                    return null;
            }
        }

        public static string ToStringKey(this StatusParameterKey value)
        {
            switch (value)
            {
                case StatusParameterKey.NoInfo:
                    return "NO INFO";
                case StatusParameterKey.Up:
                    return "UP";
                case StatusParameterKey.Faulty:
                    return "FAULTY";
                case StatusParameterKey.Free:
                    return "FREE";
                case StatusParameterKey.Full:
                    return "FULL";
                case StatusParameterKey.AlmostFull:
                    return "ALMOST FULL";
                case StatusParameterKey.Closed:
                    return "CLOSED";
                case StatusParameterKey.Other:
                    return "OTHER";
                default:
                    return null;
            }
        }

        public static int? GetDeltaCamperLots(this Measurement measurement, DateTime minMeasureTime)
        {
            // Keeps measures at or after minMeasureTime, orders them newest first and passes on at
            // most two; fewer than two makes the overload below return null.
            return measurement.Measures.Where(x => x.MeasureTime >= minMeasureTime).OrderByDescending(x => x.MeasureTime).Take(2).ToArray().GetDeltaCamperLots();
        }

        public static int? GetDeltaCamperLots(this Measure[] measures)
        {
            int? reserveLast, occupiedLast, reserveFirst, occupiedFirst;
            if (measures.Count() != 2)
            {
                return null;
            }
            reserveLast = measures[0].GetValue(DatumKey.Reserved);
            occupiedLast = measures[0].GetValue(DatumKey.Occupied);
            reserveFirst = measures[1].GetValue(DatumKey.Reserved);
            occupiedFirst = measures[1].GetValue(DatumKey.Occupied);
            if (!occupiedFirst.HasValue || !occupiedLast.HasValue || !reserveFirst.HasValue || !reserveLast.HasValue)
            {
                return null;
            }

            // Change in reserved plus occupied from the older to the newer measure. For example,
            // newer 5 reserved and 40 occupied against older 3 and 38 gives 40+5-38-3 = 4; a
            // negative result means the sum fell.
            return occupiedLast + reserveLast - occupiedFirst - reserveFirst;
        }

        public static (int total, int occupied, DateTime measureTime) GetLots(this Measurement measurement)
        {
            // Measures with no data, or missing either count, are skipped before the newest is
            // taken.
            var measure = measurement?.Measures?
                .Where(x=>x.Data?.Any() == true)
                .Select(x => new { total = x.GetValue(DatumKey.Total), occupied = x.GetValue(DatumKey.Occupied), measureTime = x.MeasureTime })
                .Where(x => x.total.HasValue && x.occupied.HasValue)
                .OrderByDescending(x => x.measureTime)
                .FirstOrDefault();

            // With no usable measure the result is (0, 0, DateTime.MinValue).
            return measure == null ? (0, 0, default) : (measure.total.Value, measure.occupied.Value, measure.measureTime);
        }

        public static int? GetValue(this Measure measure, DatumKey key)
        {
            // The datum key is compared exactly to the mapped text; a null measure or Data list, a
            // missing datum or non-integer text gives null.
            return int.TryParse(measure?.Data?.FirstOrDefault(x => x.Key == key.ToStringKey())?.Value, out int value) ? (int?)value : null;
        }
    }
}
