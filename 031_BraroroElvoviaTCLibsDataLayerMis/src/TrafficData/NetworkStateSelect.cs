/*
 * Runs the TrafficDataNetworkState_Select stored procedure on the Mistic database, passing
 * StepCode as its only parameter.
 */
using System.Data;
using Braroro.Elvovia.TC.Libs.Abstractions.Mapping;
using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataAccess.SqlServerClient;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Mistic.TrafficData
{
	public class NetworkStateSelect : QueryBase<NetworkStateDto>, INetworkStateSelect
	{
		public NetworkStateSelect(ISqlServerLink link, IMapperResolver mapper) : base(link, mapper)
		{
			this.link.Database = "Mistic";
		}

		/// <summary>
		/// NetworkStateProvider sets this in the Execute callback before the parameter is added
		/// from it.
		/// </summary>
		public int StepCode { get; set; }

		protected override string GetExecuteQuery()
		{
			this.link.CommandType = CommandType.StoredProcedure;
			this.link.AddParameter("@StepCode", this.StepCode, SqlDbType.VarChar, 255);
			return "[dbo].[TrafficDataNetworkState_Select]";
		}
	}
}
