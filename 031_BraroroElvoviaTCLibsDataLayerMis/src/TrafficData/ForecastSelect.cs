/*
 * Runs the TrafficDataForecast_Select stored procedure on the Mistic database, with StepCodeLive
 * as its only parameter.
 */
using System.Data;
using Braroro.Elvovia.TC.Libs.Abstractions.Mapping;
using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataAccess.SqlServerClient;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Mistic.TrafficData
{
	public class ForecastSelect : QueryBase<ForecastDto>, IForecastSelect
	{
		public ForecastSelect(ISqlServerLink link, IMapperResolver mapper) : base(link, mapper)
		{
			this.link.Database = "Mistic";
		}

		/// <summary>
		/// ForecastProvider sets this through the Execute callback, and it is read when the command
		/// is built.
		/// </summary>
		public int StepCodeLive { get; set; }

		protected override string GetExecuteQuery()
		{
			this.link.CommandType = CommandType.StoredProcedure;
			this.link.AddParameter("@StepCodeLive", this.StepCodeLive, SqlDbType.VarChar, 255);
			return "[dbo].[TrafficDataForecast_Select]";
		}
	}
}
