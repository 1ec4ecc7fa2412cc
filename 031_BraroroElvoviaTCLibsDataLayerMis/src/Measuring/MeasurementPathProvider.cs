/*
 * Maps Measurement objects to and from path DTOs by resolving named query and command objects from
 * the dependency resolver. Each select sets the resolved object's filter properties, runs Execute
 * at once, and maps the rows lazily with the mapper as the result is enumerated. The historical
 * table is named by a day string, and CheckMidnight chooses that day, shifting the time back
 * before midnight for step codes above 1400.
 */
using Braroro.Elvovia.Libs.DependencyInjection;
using Braroro.Elvovia.TC.Libs.Abstractions.Mapping;
using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataLayer.Measuring;
using Braroro.Elvovia.TC.Libs.DataModels;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Mistic.Measuring
{
    public class MeasurementPathProvider : IMeasurementPathProvider
    {
        private readonly IMapperResolver mapper;
        private readonly IDependencyResolver dependencyResolver;

        public MeasurementPathProvider(IDependencyResolver dependencyResolver, IMapperResolver mapper)
        {
            this.dependencyResolver = dependencyResolver ?? throw new ArgumentNullException(nameof(dependencyResolver));
            this.mapper = mapper ?? throw new ArgumentNullException(nameof(mapper));
        }

        #region IMeasurementSelect Members

        /// <summary>
        /// date must have a value, because date.Value throws InvalidOperationException when it is
        /// null. A null offset becomes 0, which CheckMidnight treats as a real offset, not as the
        /// -1 marker.
        /// </summary>
        public IEnumerable<Measurement> Select(int stepCode, string nameTable, DateTime? date, int? offset, int stepIndex = -1)
        {
            // Table "3" runs the static travel-time select with no filters, so stepCode, date and
            // offset are ignored.
            if (nameTable.Equals("3"))
            {
                return dependencyResolver.Resolve<IMeasurementSelectPaths<MeasurementPathDto>>("MeasurementSelectStaticPathTt").Execute().Cast<Object>().Select(dto => mapper.Map<Measurement>(dto));
            }
            var serviceResolver = dependencyResolver.Resolve<IMeasurementSelectPaths<MeasurementPathDto>>("MeasurementPathSelect");

            serviceResolver.Step_Code = stepCode;
            // The default stepIndex of -1 is sent as null, which means no index filter.
            serviceResolver.Step_index = (stepIndex != -1 ? stepIndex : new int?());
            // Table "2" is the observed table at 5 minutes; any other table value uses 15.
            serviceResolver.TableMinute = (nameTable.Equals("2") ? 5 : 15);
            serviceResolver.TableDate = CheckMidnight(date.Value, offset.GetValueOrDefault(), stepCode, nameTable);

            return serviceResolver.Execute().Cast<Object>().Select(dto => mapper.Map<Measurement>(dto));
        }

        public IEnumerable<Measurement> Select(int idPath, int stepCode, string nameTable, DateTime? date)
        {
            var serviceResolver = dependencyResolver.Resolve<IMeasurementSelectPaths<MeasurementPathDto>>("MeasurementSinglePathSelect");

            serviceResolver.IdPath = idPath;
            serviceResolver.Step_Code = stepCode;
            serviceResolver.TableMinute = (nameTable.Equals("2") ? 5 : 15); //If is observed minute = 5

            // For step codes above 1400 the date is moved back by TableMinute, so with 15 minutes
            // a time of 00:10 gives the previous day's table name.
            serviceResolver.TableDate = stepCode > 1400
                ? date.Value.AddMinutes(-serviceResolver.TableMinute).GetCorrespondingDayNameForMisticHystoricalTables(isUTC: true)
                : date.Value.GetCorrespondingDayNameForMisticHystoricalTables(isUTC: true);

            return serviceResolver.Execute().Cast<Object>().Select(dto => mapper.Map<Measurement>(dto));
        }

        public IEnumerable<Measurement> SelectFromArcs(int idPath, int stepCode, DateTime date)
        {
            var serviceResolver = dependencyResolver.Resolve<IMeasurementSelectPaths<MeasurementPathsFromArcsDto>>("MeasurementSelectPathsFromArcs");

            serviceResolver.IdPath = idPath;
            serviceResolver.Step_Code = stepCode;
            // This is the only day-name call here that uses the default arguments, with no isUTC:
            // true.
            serviceResolver.TableDate = date.GetCorrespondingDayNameForMisticHystoricalTables();

            return serviceResolver.Execute().Cast<Object>().Select(dto => mapper.Map<Measurement>(dto));
        }

        #endregion IMeasurementSelect Members

        #region IMeasurementInsert Members

        public bool Update(Measurement value, int? offset)
        {
            var dto = mapper.Map<MeasurementPathDto>(value);

            // Step_index -5 picks the observed 5-minute command and type "1"; any other value
            // picks the predicted 15-minute command and type "4".
            var serviceResolver = dependencyResolver.ResolveNotNull<IMeasurementInsertPaths<MeasurementPathDto>>(dto.Step_index == -5 ? "MeasurementObservedUpdate5" : "MeasurementPathPre15Update");

            serviceResolver.TableName = CheckMidnight(dto.Date, offset.GetValueOrDefault(), dto.Step_Code, dto.Step_index == -5 ? "1" : "4");

            return serviceResolver.Execute(dto);
        }

        /// <summary>
        /// Example with offset 15, type "2", step 1430 and time 00:10: the time goes back to 23:55,
        /// so the previous day is named. Type "4" never shifts while the offset is not -1. An
        /// offset of -1 shifts by a fixed 7 minutes in UTC mode for steps above 1400.
        /// </summary>
        private string CheckMidnight(DateTime date, int offset, int stepCode, string type)
        {
            if (offset != -1)
            {
                if ((type.Equals("1") || type.Equals("2")) && stepCode > 1400)
                {
                    return date.AddMinutes(-offset).GetCorrespondingDayNameForMisticHystoricalTables();
                }
                return date.GetCorrespondingDayNameForMisticHystoricalTables();
            }
            return stepCode > 1400 ? date.AddMinutes(-7).GetCorrespondingDayNameForMisticHystoricalTables(isUTC: true) : date.GetCorrespondingDayNameForMisticHystoricalTables(isUTC: true);
        }

        #endregion IMeasurementInsert Members
    }
}
