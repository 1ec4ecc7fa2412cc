/*
 * Select resolves the select query registered under "MeasurementFloatingCarDataSelect" and sets
 * its two optional bounds and vehicle type. It then executes the query and maps each returned DTO
 * to MeasurementFloatingCarData through the injected mapper resolver.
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
    public class MeasurementFloatingCarDataProvider : IMeasurementFloatingCarDataProvider
    {
        private readonly IDependencyResolver dependencyResolver;
        private readonly IMapperResolver mapper;

        public MeasurementFloatingCarDataProvider(IDependencyResolver dependencyResolver, IMapperResolver mapper)
        {
            // Both dependencies are checked here, so Select never has to test them for null.
            this.dependencyResolver = dependencyResolver ?? throw new ArgumentNullException(nameof(dependencyResolver));
            this.mapper = mapper ?? throw new ArgumentNullException(nameof(mapper));
        }

        public IEnumerable<MeasurementFloatingCarData> Select(DateTime? dtFrom, DateTime? dtTo, string vehicleType)
        {
            // The key must match the name the select is registered under. Resolving inside Select
            // gives each call the instance it sets its filters on.
            var select = dependencyResolver.Resolve<IMeasurementFloatingCarDataSelect<MeasurementFloatingCarDataDto>>("MeasurementFloatingCarDataSelect");
            select.From = dtFrom;
            select.To = dtTo;
            select.VehicleType = vehicleType;

            // ToList runs the mapping at once, so the caller gets a list and enumerating it again
            // maps nothing a second time.
            return select.Execute().Select(dto => mapper.Map<MeasurementFloatingCarData>(dto)).ToList();
        }
    }
}
