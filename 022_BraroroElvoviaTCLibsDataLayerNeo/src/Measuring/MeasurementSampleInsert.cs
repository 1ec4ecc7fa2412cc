/*
 * Builds the SQL text that inserts one sample row into the Neo database of a PostgreSQL link. The
 * target table is chosen by the sample's 15-minute UTC time slot.
 */
using Braroro.Elvovia.TC.Libs.Abstractions.Extensions;
using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataAccess.PostgreSQL;
using System;
using System.Globalization;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Neo.Measuring
{
	public class MeasurementSampleInsert : CommandBase<MeasurementSampleDto>, IInsertCommand<MeasurementSampleDto>, IMeasurementSampleInsert
	{
		public MeasurementSampleInsert(IPostgreSqlLink link)
		 : base(link)
		{
			// Setting the database in the constructor makes every query run by this instance
			// target Neo.
			this.link.Database = Constants.Database;
		}

		protected override string GetExecuteQuery(MeasurementSampleDto dto)
		{
			var slotTicks = TimeSpan.FromMinutes(15).Ticks;
			// Integer division floors the UTC ticks to a slot boundary. For example, a sample at
			// 10:37 UTC lands in the 10:30 slot, so the table suffix ends in _10-30.
			var tableTime = new DateTime(dto.SampleTime.ToUniversalTime().Ticks / slotTicks * slotTicks);

			return $"INSERT INTO \"MeasurementSamples_{tableTime.ToString("yyyy-MM-dd_HH-mm", CultureInfo.InvariantCulture)}\"" +
				$"(\"AssetExternalId\", \"SampleTime\", \"MeasurementTypeId\", \"SampleTypeId\", \"SampleUnitTypeId\", \"Period\", \"Accuracy\", \"Value\", \"MeasurementTime\" , \"DataSourceTypeId\")" +
				$"VALUES ('{EscapeLiteral(dto.AssetExternalId)}', {dto.SampleTime.ToSqlStringUtc()}::timestamp AT TIME ZONE 'UTC', {dto.MeasurementTypeId}, {dto.SampleTypeId}, {dto.SampleUnitTypeId}, {dto.Period}, {dto.Accuracy}, '{EscapeLiteral(dto.Value)}', {dto.MeasurementTime.ToSqlStringUtc()}::timestamp AT TIME ZONE 'UTC', {dto.DataSourceTypeId})";
		}

		private static string EscapeLiteral(string value)
		{
			// Doubles single quotes so the text fits inside the quoted literals. A null input
			// returns null, which the interpolation renders as empty text.
			return value?.Replace("'", "''");
		}
	}
}
