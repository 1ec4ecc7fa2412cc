/*
 * Stores a measurement in four steps: it looks up the measurement's associated asset, resolves the
 * sample insert command, maps each sample to a row object and runs the command on every row. The
 * command's ExecuteType chooses the mapping routine, and only the sample row type has one. The
 * status map, dependency resolver and mapper are injected and held for the lookups and mapping.
 */
using Braroro.Elvovia.Libs.DependencyInjection;
using Braroro.Elvovia.TC.Libs.Abstractions;
using Braroro.Elvovia.TC.Libs.Abstractions.Extensions;
using Braroro.Elvovia.TC.Libs.Abstractions.Mapping;
using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataModels;
using Braroro.Elvovia.TC.Libs.StatusMap;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Neo.Measuring
{
	public class MeasurementProvider : Libs.DataLayer.Measuring.IMeasurementProvider
	{
		private readonly IStatusMap statusMap;
		private readonly IDependencyResolver dependencyResolver;
		private readonly IMapperResolver mapper;

		public MeasurementProvider(
			IStatusMap statusMap,
			IDependencyResolver dependencyResolver,
			IMapperResolver mapper)
		{
			// All three dependencies are required, so a null one fails at construction instead of
			// on the first insert.
			this.statusMap = statusMap ?? throw new ArgumentNullException(nameof(statusMap));
			this.dependencyResolver = dependencyResolver ?? throw new ArgumentNullException(nameof(dependencyResolver));
			this.mapper = mapper ?? throw new ArgumentNullException(nameof(mapper));
		}

		public IEnumerable<Measurement> Select(string asset, DateTime from, DateTime to)
		{
			return new List<Measurement>();
		}

		public Measurement Select(string guid, AssetType assetType, string measurementName, int intervalMinutes)
		{
			return null;
		}

		public IEnumerable<Measurement> Select(string asset, DateTime from, DateTime to, DataSourceType dataSourceType) { return Array.Empty<Measurement>(); }

		public IEnumerable<Measurement> SelectDataLakeMeasurement(DateTime from, DateTime to)
		{
			return new List<Measurement>();
		}

		public bool Insert(Measurement measurement)
		{
			var asset = GetAsset(measurement);

			// The resolved command's ExecuteType picks the row builder, and each row is executed
			// in turn. The bool results are folded with Min, and false sorts before true, so any
			// failed row gives false. A measurement with no samples gives true through
			// DefaultIfEmpty. Min reads the whole sequence, so every row is still attempted after
			// a failure.
			IInsertCommand insert = GetCommand<IMeasurementSampleInsert>();

			// o: object => insert.Execute(o)
			// min fand jeg bedst at bruge, da den returnere "false" hvis der er fejl.
			return GetResolver(((ICommand)insert).ExecuteType)
			   .Invoke(measurement, asset)          // IEnumerable<object>
			   .Select(o => ((ICommand)insert).Execute(o))
			   .DefaultIfEmpty(true)
			   .Min();
		}

		private Asset GetAsset(Measurement measurement) => statusMap.Asset.Get(measurement.AssociatedAsset).NotNull(() => $"No associate asset exist for Measurement with AssetUid {measurement.AssociatedAsset}");

		private T GetCommand<T>()
		  where T : class
		{
			return dependencyResolver.Resolve<T>()
			.NotNull(() => $"No {typeof(T).FullName} defined for Measurement");
		}

		/// <summary>
		/// Only the sample row type has a builder; any other command row type raises a
		/// ValidationException before anything is executed.
		/// </summary>
		private Func<Measurement, Asset, IEnumerable<object>> GetResolver(Type type)
		{
			if (type.Equals(typeof(MeasurementSampleDto)))
			{
				return (Measurement measurement, Asset asset) => MeasurementMap(measurement, asset);
			}


			throw new ValidationException(
				$"No map resolver defined for {nameof(Measurement)} of Type {type}");
		}

		/// <summary>
		/// Maps each sample lazily and then stamps in the fields the mapping profile ignores. These
		/// are the measurement time, the asset's external id and the measurement type cast to int.
		/// </summary>
		private IEnumerable<object> MeasurementMap(Measurement measurement, Asset asset)
		{
			return measurement.Samples.Select(sample =>
			   mapper.Map<Sample, MeasurementSampleDto>(
				   sample,
				   (src, dest) =>
				   {
					   dest.MeasurementTime = measurement.MeasurementTime;

					   dest.AssetExternalId = asset.ExternalId;

					   dest.MeasurementTypeId = (int)measurement.Type;
				   }));
		}

		public void InsertMany(IEnumerable<Measurement> values)
		{ }

		public IEnumerable<Measurement> Select(AssetType assetType, DateTime from, DateTime to,
			DataSourceType dataSourceType)
		{
			return Array.Empty<Measurement>();
		}
	}
}
