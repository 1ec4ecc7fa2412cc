/*
 * Reads the latest TomTom realtime measures from a PostgreSQL view, waits for the view to stop
 * growing before reading it, maps rows to TomTomMeasure and drops rows already stored, then saves,
 * lists and purges measures through the repository. The private query helpers feed
 * GetTomTomMeasurements: the maximum cdat decides whether there is anything new, the row count is
 * polled to detect that loading has finished, and the joined data query supplies the rows.
 * lastReceivedTimeStamp is the only state kept between calls and keeps the same view snapshot from
 * being returned twice.
 */
using AutoMapper;
using Braroro.Elvovia.TC.Libs.Abstractions;
using Braroro.Elvovia.TC.Libs.Abstractions.DataPersistence;
using Braroro.Elvovia.TC.Libs.Abstractions.Logging;
using Braroro.Elvovia.TC.Libs.Abstractions.Mapping;
using Braroro.Elvovia.TC.Libs.DataAccess.PostgreSQL;
using Braroro.Elvovia.TC.Omnia.TomTomRealTimeDataFeed.Config;
using Braroro.Elvovia.TC.Omnia.TomTomRealTimeDataFeed.Models;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace Braroro.Elvovia.TC.Omnia.TomTomRealTimeDataFeed.Managers
{
    public class MeasureManager : IMeasureManager
    {
        private readonly ITomTomConfig config;
        private readonly IPostgreSqlLink postgreSqlLink;
        private readonly IRepository<TomTomMeasure> repository;
        private readonly IMapperResolver mapper;
        /// <summary>
        /// Latest view maximum already handed out; it starts at DateTime.MinValue so the first
        /// non-null maximum counts as new.
        /// </summary>
        private DateTime lastReceivedTimeStamp;

        public MeasureManager(ITomTomConfig config,
                              IPostgreSqlLink postgreSqlLink,
                              IRepository<TomTomMeasure> repository,
                              IMapperResolver mapper
                              )
        {
            this.config = config ?? throw new ArgumentNullException(nameof(config));
            this.postgreSqlLink = postgreSqlLink ?? throw new ArgumentNullException(nameof(postgreSqlLink));
            this.repository = repository ?? throw new ArgumentNullException(nameof(repository));
            this.mapper = mapper ?? throw new ArgumentNullException(nameof(mapper));

            // Selects the database that the link's queries run against.
            this.postgreSqlLink.Database = "Optima";
            this.lastReceivedTimeStamp = DateTime.MinValue;
        }

        public List<TomTomMeasure> GetTomTomMeasurements()
        {
            DataTable table = null;

            DateTime? maxDate = GetMaxDate();
            // A null maximum (empty view or failed query), or one not newer than the last
            // snapshot, returns an empty list without reading the view rows.
            if (maxDate != null && maxDate > lastReceivedTimeStamp)
            {
                // check if view loading is over...
                long? prevCount = null;
                // Polls the row count once a second, at most 50 times, and stops when two
                // consecutive reads return the same non-null count. Example: counts 100, 120, 120
                // break on the third read after two one-second sleeps; a null count never matches,
                // so failing count queries use up every attempt.
                var maxTimeout = 50;
                int elapsed = 0;
                while (elapsed < maxTimeout)
                {
                    elapsed++;
                    long? count = GetCount();
                    if (null != count && count == prevCount) break;

                    if (prevCount != null)
                    {
                        Logger.Debug($"Loading in progress: currentCount {count} prevCount {prevCount}");
                    }

                    prevCount = count;
                    Thread.Sleep(1000);
                }

                // timeout expired
                if (elapsed == maxTimeout)
                {
                    // Reaching the attempt limit returns empty and leaves lastReceivedTimeStamp
                    // unchanged, so the same snapshot is tried again on the next call.
                    Logger.Error($"Slow loading in the view - last count {prevCount}");
                    return new List<TomTomMeasure>();
                }

                // view loaded
                table = GetData();
                // A failed data query yields null and, like an empty result, returns empty without
                // advancing lastReceivedTimeStamp.
                if (table == null || table.Rows.Count == 0)
                {
                    Logger.Debug("Realtime measurement found: 0");
                    return new List<TomTomMeasure>();
                }
            }
            else
            {
                if (maxDate != null)
                {
                    Logger.Debug($"Measures discarded because lastReceivedTimeStamp {lastReceivedTimeStamp} >= maxDate {maxDate}");
                }

                return new List<TomTomMeasure>();
            }

            // read first measure time
            DateTime tomtomMeasureTime = GetTomTomMeasureTime(table.Rows[0]).ToUniversalTime();

            // retrieve existing measures in repository with that time
            var measureStored = config.UseRecovery ? repository.GetAll(x => x.MeasureTime == tomtomMeasureTime) : Array.Empty<TomTomMeasure>();

            // mapping result
            List<TomTomMeasure> result = new List<TomTomMeasure>();
            // Only stored measures whose MeasureTime equals the first row's time are loaded, so
            // duplicate detection covers rows sharing that time; with UseRecovery off nothing is
            // compared and every mapped row is kept.
            foreach (DataRow row in table.Rows)
            {
                try
                {
                    // A row that throws while mapping is logged and skipped without stopping the
                    // loop; a null mapping is skipped silently.
                    TomTomMeasure measure = mapper.Map<TomTomMeasure>(row);
                    if (measure == null) continue;

                    measure.MeasureTime = measure.MeasureTime.ToUniversalTime();

                    // A row equal to a stored measure on all seven fields, compared after its time
                    // is converted to UTC, is treated as already persisted and left out.
                    var existing = measureStored.FirstOrDefault(x => x.Strt == measure.Strt &&
                                                                     x.Fsnd == measure.Fsnd &&
                                                                     x.MeasureTime == measure.MeasureTime &&
                                                                     x.Speed == measure.Speed &&
                                                                     x.Reliability == measure.Reliability &&
                                                                     x.StreetTomTom == measure.StreetTomTom &&
                                                                     x.FromNodeTomTom == measure.FromNodeTomTom);
                    if (existing != null) continue;

                    result.Add(measure);
                }
                catch (Exception ex)
                {
                    Logger.Warn("Error on mapping", ex);
                }
            }

            // After this point the view maximum becomes the new lastReceivedTimeStamp even when
            // every row was filtered out, so the same snapshot is not mapped again.
            Logger.Debug($"Realtime measurement found: {result.Count}");

            // update lastReceivedTimeStamp only when retrieving new realtime measurements
            lastReceivedTimeStamp = maxDate.Value;
            Logger.Debug($"Updated lastReceivedTimeStamp {lastReceivedTimeStamp} now {Clock.Now}");

            return result;
        }

        /// <summary>
        /// Realtime batches are inserted with one AddRangeAsync call; recovery batches are updated
        /// one measure at a time, and a failed update is logged so the remaining measures are still
        /// attempted. A null or empty list only logs.
        /// </summary>
        public async Task SaveMeasurement(List<TomTomMeasure> measurements, bool isRecovery)
        {
            if (measurements == null || !measurements.Any())
            {
                Logger.Debug($"No {(isRecovery ? "recovery" : "realtime")} measurements to save");
                return;
            }

            if (!isRecovery)
            {
                Logger.Info($"Save realtime measurements: {measurements.Count}");
                await repository.AddRangeAsync(measurements.ToArray());
            }
            else
            {
                Logger.Info("Update recovery measurements");
                foreach (var subset in measurements)
                {
                    try
                    {
                        await repository.UpdateAsync(subset);
                    }
                    catch (Exception ex)
                    {
                        Logger.Warn("Error on update measure", ex);
                    }
                }
            }
        }

        /// <summary>
        /// Returns every stored measure whose IsSent flag is false, whatever its age.
        /// </summary>
        public List<TomTomMeasure> GetMeasurementsToRecovery()
        {
            // recupero dati non inviati
            return repository.GetAll(x => x.IsSent == false).ToList();
        }

        /// <summary>
        /// Returns stored measures strictly older than dateLimit with the given sent flag; a
        /// repository failure is logged and yields an empty list, which turns DeleteMeasurements
        /// into a no-op.
        /// </summary>
        public List<TomTomMeasure> GetMeasurementsToDelete(DateTime dateLimit, bool isSent)
        {
            Logger.Debug($"Retrieve measurements {(isSent ? "" : "not")} sent older than {dateLimit}");

            try
            {
                return repository.GetAll(x => x.MeasureTime < dateLimit && x.IsSent == isSent).ToList();
            }
            catch (Exception ex)
            {
                Logger.Warn($"Error on retrieve measurements {(isSent ? "" : "not")} sent to delete", ex);
                return new List<TomTomMeasure>();
            }
        }

        /// <summary>
        /// Deletes in a single DeleteAsync call whatever GetMeasurementsToDelete returns; a delete
        /// failure is logged and not rethrown.
        /// </summary>
        public async Task DeleteMeasurements(DateTime dateLimit, bool isSent)
        {
            var items = GetMeasurementsToDelete(dateLimit, isSent);
            Logger.Info($"Measurements to delete: {items.Count}");
            if (items == null || !items.Any()) return;

            try
            {
                await repository.DeleteAsync(items);
            }
            catch (Exception ex)
            {
                Logger.Warn($"Error on delete measurements older than {dateLimit}", ex);
            }
        }

        #region Private Methods

        /// <summary>
        /// Reads the row's cdat; if the column is missing or not a DateTime, the current clock time
        /// is used instead and the caller converts it to UTC.
        /// </summary>
        private DateTime GetTomTomMeasureTime(DataRow row)
        {
            try
            {
                return (DateTime)row["cdat"];
            }
            catch (Exception ex)
            {
                Logger.Warn("Error on retrieve tomtom mesure time", ex);
                return Clock.Now; // if we can't find the value, we use actual time
            }
        }

        private DataTable GetData()
        {
            Logger.Info("Get realtime data...");

            // With EnableTimezone the cdat column is cast to timestamptz; the inner join returns
            // only measures whose street and from-node have a row in the arc view, each with the
            // arc view's TomTom street and from-node ids.
            string query = $@"
                SELECT 
                    strt, 
                    fsnd, 
                    cdat {(config.EnableTimezone ? "::timestamptz" : "")}, --- cast to enable timezone 
                    speed, 
                    reliability, 
                    sw.street_tomtom, 
                    sw.from_node_tomtom
                FROM public.{config.MeasureView.Trim()} tm
	                join public.{config.ArcView.Trim()} sw on sw.street = tm.strt and sw.from_node = tm.fsnd                
                ;";

            // Any failure is logged together with the query text and reported to the caller as
            // null.
            try
            {
                return postgreSqlLink.ExecuteQuery(query);
            }
            catch (Exception ex)
            {
                Logger.Warn($"Error on execute query: {query}", ex);
                return null;
            }
        }

        /// <summary>
        /// Returns the view's latest cdat converted to UTC, or null when the view is empty or the
        /// query fails.
        /// </summary>
        private DateTime? GetMaxDate()
        {
            string query = $@"select max(cdat){(config.EnableTimezone ? "::timestamptz" : "")} as maxDate from public.{config.MeasureView.Trim()}";
            try
            {
                return postgreSqlLink.ExecuteQuery(query).AsEnumerable().FirstOrDefault()?.Field<DateTime?>("maxDate")?.ToUniversalTime();
            }
            catch (Exception ex)
            {
                Logger.Warn($"Error on execute query: {query}", ex);
                return null;
            }
        }

        /// <summary>
        /// Returns the view's row count, or null when the query fails or returns no row.
        /// </summary>
        private long? GetCount()
        {
            string query = $@"select count(*) as count from public.{config.MeasureView.Trim()}";
            try
            {
                return postgreSqlLink.ExecuteQuery(query).AsEnumerable().FirstOrDefault()?.Field<long?>("count");
            }
            catch (Exception ex)
            {
                Logger.Warn($"Error on execute query: {query}", ex);
                return null;
            }
        }

        #endregion
    }
}
