/*
 * Fetches a station's measurements for a time window and returns them as Measurement models.
 * Inputs are validated first, and each rejection is logged as a warning before an
 * ArgumentException is thrown. The injected query is then configured through a callback and
 * executed, and its rows pass through the mapper. A null or empty result skips the mapper and
 * returns a new empty list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Braroro.Elvovia.TC.Libs.Abstractions.Logging;
using Braroro.Elvovia.TC.Libs.Abstractions.Mapping;
using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataLayer.Omnia.MeasurementStationsMeasures.Dto;
using Braroro.Elvovia.TC.Libs.DataModels;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.MeasurementStationsMeasures.Providers
{
    public class MeasurementStationsMeasuresProvider : IMeasurementStationsMeasuresProvider
    {
        private readonly IMapperResolver mapper;
        private readonly IQuery<MeasurementDataDto> queryCommand;

        public MeasurementStationsMeasuresProvider(
            IMapperResolver mapper,
            IQuery<MeasurementDataDto> queryCommand)
        {
            // Both dependencies are required, so a null fails construction immediately rather than
            // at the first query.
            this.mapper = mapper ?? throw new ArgumentNullException(nameof(mapper));
            this.queryCommand = queryCommand ?? throw new ArgumentNullException(nameof(queryCommand));
        }

        public List<Measurement> GetMeasurements(int measurementStationId, DateTime fromTime, DateTime toTime)
        {
            // 🔹 Validate Parameters
            if (measurementStationId <= 0)
            {
                Logger.Warn($"❌ Invalid measurement station ID: {measurementStationId}");
                throw new ArgumentException("Invalid measurement station ID", nameof(measurementStationId));
            }

            // Equal times are rejected too: a window from 10:00 to 10:00 throws, as does any
            // window that ends before it starts.
            if (fromTime >= toTime)
            {
                Logger.Warn($"❌ Incorrect time range: From {fromTime} To {toTime}");
                throw new ArgumentException("FromTime must be earlier than ToTime");
            }

            // 🔹 Log Request Start
            Logger.Info($"📡 Fetching measurements for Station {measurementStationId} from {fromTime} to {toTime}");

            // 🔹 Execute Query
            var result = queryCommand.Execute(q =>
            {
                // The callback casts to GetMeasurementStationsMeasures, so the injected IQuery
                // must be of that type or this line throws InvalidCastException.
                var query = (GetMeasurementStationsMeasures)q;
                query.MeasurementStationId = measurementStationId;
                query.FromTime = fromTime;
                query.ToTime = toTime;
            });

            // 🔹 Handle Empty Results
            if (result == null || !result.Any())
            {
                Logger.Warn($"⚠ No measurement data found for Station {measurementStationId} between {fromTime} and {toTime}");
                return new List<Measurement>();
            }

            // 🔹 Log Success
            Logger.Info($"✅ Retrieved {result.Count()} measurement records for Station {measurementStationId}");

            // Maps the whole row sequence in one call into a List of Measurement.
            return mapper.Map<List<Measurement>>(result);
        }
    }
}
