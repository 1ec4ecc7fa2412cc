/*
 * Reads vehicle tags for a time window. It resolves one IMeasurementSelect under the name
 * RegisterHelper gives for the data source type and sets From and To. It then maps each returned
 * row to a VehicleTag.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Braroro.Elvovia.Libs.DependencyInjection;
using Braroro.Elvovia.TC.Libs.Abstractions.Mapping;

using Braroro.Elvovia.TC.Libs.DataLayer.Measuring;
using Braroro.Elvovia.TC.Libs.DataModels;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Mistic.Measuring
{
    public class MeasurementVehicleTagProvider : IMeasurementVehicleTagProvider
    {
        private readonly IDependencyResolver dependencyResolver;
        private readonly IMapperResolver mapper;

        public MeasurementVehicleTagProvider(IDependencyResolver dependencyResolver, IMapperResolver mapper)
        {
            this.dependencyResolver = dependencyResolver ?? throw new ArgumentNullException(nameof(dependencyResolver));
            this.mapper = mapper ?? throw new ArgumentNullException(nameof(mapper));
        }

        public IEnumerable<VehicleTag> Select(DataSourceType dataSourceType, DateTime from, DateTime to)
        {
            // When nothing is registered under that name the method returns null rather than an
            // empty sequence, so callers need a null check.
            var dtoSelect = dependencyResolver.Resolve<IMeasurementSelect>(RegisterHelper.GetName(dataSourceType));
            if (dtoSelect == null)
            {
                return null;
            }

            dtoSelect.From = from;
            dtoSelect.To = to;

            // Execute runs inside this call, but each row is mapped to a VehicleTag only as the
            // result is enumerated.
            return dtoSelect
                .Execute()
                .Cast<object>()
                .Select(dto => mapper.Map<VehicleTag>(dto));
        }
    }
}
